/*
 * Checks the credential pages under Scanning/Credentials against rows the constructor seeds in the
 * 9300 to 9399 ID range. The tests cover the overview list and its hash check, the edit forms with
 * their SNMP settings, the other action forms and the credential picker. Every page is fetched
 * through Get as a user granted ReadOnlyEnabled and ReadWriteEnabled, and Get also requires an OK
 * status.
 */
using System.Text.RegularExpressions;

namespace SiteTests;

public class CredentialsTests
{
    const string Dir = "Scanning/Credentials/";

    public CredentialsTests()
    {
        // tsysWebsiteHash is emptied and given one value that every seeded credential also
        // carries, so no mismatch shows until a test changes a hash. The assertions expect the
        // stored user names to hold a single backslash.
        Site.Sql("DELETE FROM tsysCredentials WHERE CredID BETWEEN 9300 AND 9399;" +
                 "DELETE FROM tsysCredentialMappings WHERE CredID BETWEEN 9300 AND 9399;" +
                 "DELETE FROM tsysIPRangeCredentials WHERE IprangeID BETWEEN 9300 AND 9399;" +
                 "DELETE FROM tsysIPRanges WHERE IprangeID BETWEEN 9300 AND 9399;" +
                 "DELETE FROM tsysScanServers WHERE ScanserverID BETWEEN 9300 AND 9399;" +
                 "DELETE FROM tsysWebsiteHash; INSERT INTO tsysWebsiteHash (Hash) VALUES ('h930');" +
                 "INSERT INTO tsysCredentials (CredID, Credname, Credtype, Username, Flags, Hash, GlobalCred) VALUES" +
                 " (9300, 'Global Windows', 1, 'CORP\\\\glob930', 0, 'h930', 1), (9301, 'Global SSH', 3, '', 0, 'h930', 1)," +
                 " (9310, 'Win930', 1, 'CORP\\\\win930', 0, 'h930', 0), (9311, 'Snmp1_930', 2, '', 1, 'h930', 0)," +
                 " (9312, 'Snmp2_930', 2, '', 2, 'h930', 0), (9313, 'Snmp12_930', 2, '', 0, 'h930', 0)," +
                 " (9314, 'Snmp3_930', 5, 'v3user930', 50, 'h930', 0), (9315, 'Snmp3b_930', 5, 'v3user930', 16, 'h930', 0), (9318, 'Snmp3c_930', 5, 'v3user930', 32, 'h930', 0)," +
                 " (9316, 'Key930', 6, 'key930', 0, 'h930', 0), (9317, 'Unused930', 4, 'esx930', 0, 'h930', 0);" +
                 "INSERT INTO tsysScanServers (ScanserverID, Servername) VALUES (9300, 'SCAN930A'), (9301, 'SCAN930B');" +
                 "INSERT INTO tsysIPRanges (IprangeID, Ipstart, Ipend, ScanserverID) VALUES (9300, '10.93.0.1', '10.93.0.9', 9301), (9301, '10.93.1.1', '10.93.1.9', 9300);" +
                 "INSERT INTO tsysIPRangeCredentials (IprangeID, CredID, Priority) VALUES (9300, 9312, 2), (9300, 9311, 1);" +
                 "INSERT INTO tsysCredentialMappings (MappingType, Mapping, CredID, Priority) VALUES" +
                 " ('Domain', 'DOM930', 9314, 2), ('Windows Computer', 'DOM930\\\\PC930', 9310, 1), ('Domain', 'DOM930', 9310, 1), ('Domain', 'DOM930', 9313, 3);");
        Site.User("credadmin", null, "ReadOnlyEnabled", "ReadWriteEnabled");
    }

    static string Get(string path)
    {
        var page = Site.Get("credadmin", Dir + path);
        Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
        return page.Body;
    }

    /// <summary>
    /// Cuts out the table row whose id is the credential ID, up to its first closing tag, so later
    /// checks see only that row.
    /// </summary>
    static string Row(string body, string id) => Regex.Match(body, "<tr id=\"" + id + "\">.*?</tr>", RegexOptions.Singleline).Value;

    /// <summary>
    /// Cuts out a target's row from its DomainName cell to the row's end; Regex.Escape keeps the
    /// backslash and dots in the name literal.
    /// </summary>
    static string Target(string body, string mapping) => Regex.Match(body, "axis=\"DomainName\">" + Regex.Escape(mapping) + "</td>.*?</tr>", RegexOptions.Singleline).Value;

    [Fact]
    public void DefaultListsGlobalsCredentialsAndMappings()
    {
        string body = Get("Default.aspx");
        // Global credentials are listed with a lock icon and their type as the title; the global
        // Windows one is expected on an uneven row with its user name.
        Assert.Matches(new Regex("<tr class=\"gbcreduneven \">\\s*<td class=\"credentialType lock\" title=\"Windows\">.*?CORP\\\\glob930", RegexOptions.Singleline), body);
        Assert.Matches(new Regex("problemrow\">\\s*<td class=\"credentialType  lock\" title=\"SSH\">", RegexOptions.Singleline), body);
        Assert.Matches(new Regex("Windows16.png.*>Windows<.*>Win930<.*>CORP\\\\win930<", RegexOptions.Singleline), Row(body, "9310"));
        // Type 2 credentials are labelled by Flags, as 9311 to 9313 show: 1 gives v1, 2 gives v2
        // and 0 gives v1/v2.
        Assert.Contains(">SNMP(v1)<", Row(body, "9311"));
        Assert.Contains(">SNMP(v2)<", Row(body, "9312"));
        Assert.Contains(">SNMP(v1/v2)<", Row(body, "9313"));
        Assert.Contains("SNMP16.png", Row(body, "9314"));
        Assert.Contains(">SNMP(v3)<", Row(body, "9314"));
        // Only 9317 is in no mapping and no range, so it alone is Not mapped; 9311 is used by a
        // range and 9314 by a domain mapping.
        Assert.Contains("Not mapped", Row(body, "9317"));
        Assert.DoesNotContain("Not mapped", Row(body, "9311"));
        Assert.DoesNotContain("Not mapped", Row(body, "9314"));

        // Each target once, its credentials in priority order; a range without credentials has none.
        Assert.Single(Regex.Matches(body, "axis=\"DomainName\">DOM930<"));
        // DOM930 has mappings with priorities 1, 2 and 3 for 9310, 9314 and 9313, listed in that
        // order and followed by the global credentials.
        Assert.Matches(new Regex("<li id=\"1_9310\".*<li id=\"2_9314\".*SNMP16.png.*<li id=\"3_9313\".*Global Credentials", RegexOptions.Singleline), Target(body, "DOM930"));
        // In the first range 9311 has priority 1 and 9312 priority 2; the second range has no
        // credentials at all.
        Assert.Matches(new Regex("<li id=\"1_9311\".*<li id=\"2_9312\"", RegexOptions.Singleline), Target(body, "10.93.0.1 - 10.93.0.9"));
        Assert.DoesNotContain("<li id=", Target(body, "10.93.1.1 - 10.93.1.9"));
        string computer = Target(body, "DOM930\\PC930");
        Assert.Contains("<li id=\"1_9310\"", computer);
        Assert.DoesNotContain("Global Credentials", computer);
    }

    [Fact]
    public void DefaultFlagsHashMismatch()
    {
        string body = Get("Default.aspx");
        // With all hashes equal, the hidden hasherror field is 0 and no row carries the bug icon.
        Assert.Contains("id=\"hasherror\" type=\"hidden\" value=\"0\"", body);
        Assert.DoesNotContain("bugsmall.gif", body);

        // Changing one credential's hash sets hasherror to 1 and marks only that row.
        Site.Sql("UPDATE tsysCredentials SET Hash = 'old930' WHERE CredID = 9316");
        body = Get("Default.aspx");
        Assert.Contains("id=\"hasherror\" type=\"hidden\" value=\"1\"", body);
        Assert.Contains("bugsmall.gif", Row(body, "9316"));
        Assert.DoesNotContain("bugsmall.gif", Row(body, "9310"));
    }

    [Fact]
    public void EditCredShowsStoredCredential()
    {
        string body = Get("credentialsactions.aspx?action=editcred&id=9310");
        Assert.Contains("value=\"Win930\"", body);
        // The stored login fills the login input; the key credential 9316 asks for a passphrase
        // instead.
        Assert.Matches("class=\"required windowslogin netbios usernamecheck\" name=\"login\" id=\"login\" value=\"CORP\\\\win930\"", body);
        Assert.Contains("Password:", body);

        Assert.Contains("Passphrase:", Get("credentialsactions.aspx?action=editcred&id=9316"));
    }

    [Fact]
    public void EditCredDecodesSnmpFlags()
    {
        string Boxes(int id) => string.Join(",", Regex.Matches(Get("credentialsactions.aspx?action=editcred&id=" + id), "id=\"usesnmp(\\d)\" name=\"usesnmp\\d\" (checked)?").Select(m => m.Groups[1].Value + m.Groups[2].Value));
        // The checkboxes follow Flags: 1 checks only the first box, 2 only the second and 0 both.
        Assert.Equal("1checked,2", Boxes(9311));
        Assert.Equal("1,2checked", Boxes(9312));
        Assert.Equal("1checked,2checked", Boxes(9313));

        string Selected(int id) => string.Join(",", Regex.Matches(Get("credentialsactions.aspx?action=editcred&id=" + id), "value=\"(\\d+)\" selected").Select(m => m.Groups[1].Value));
        // The v3 Flags map to two selected option values: 50 gives 2 and 48, 16 gives 0 and 16,
        // and 32 gives 0 and 32.
        Assert.Equal("2,48", Selected(9314));
        Assert.Equal("0,16", Selected(9315));
        Assert.Equal("0,32", Selected(9318));
    }

    [Fact]
    public void OtherActionsShowTheirForms()
    {
        string body = Get("credentialsactions.aspx?action=editglobal&id=SNMP");
        Assert.Contains("id=\"frmNewCredentials\"", body);
        Assert.Contains("Show community", body);
        Assert.Contains("images/SNMP16.png", body);
        Assert.Contains("id=\"Form1\"", Get("credentialsactions.aspx?action=addcred"));
        Assert.Contains("type=\"file\" name=\"FileText\"", Get("credentialsactions.aspx?action=loadimportcredentials"));
    }

    [Fact]
    public void SelectCredentialListsCredentialsAndNewForm()
    {
        // The picker lists non-global credentials of each type, shows the Windows form's domain
        // field and names each range's scanning server; the first range belongs to server 9301.
        string body = Get("SelectCredential.aspx?new=1&type=Windows");
        Assert.Contains("<li id=\"9310\" class=\"Windows\"", body);
        Assert.Contains("<li id=\"9311\" class=\"SNMP\"", body);
        Assert.DoesNotContain("<li id=\"9300\"", body);
        Assert.Contains("Domain or Workgroup:", body);
        Assert.Contains("class=\"required netbios\"", body);
        Assert.Contains("<option value=\"9300\">10.93.0.1 - 10.93.0.9&nbsp;(SCAN930B)</option>", body);

        // With one scanning server the options carry no server name (other parts' servers are left out).
        Site.Sql("DELETE FROM tsysScanServers WHERE ScanserverID <> 9300");
        // The iprange type swaps the domain field for an IPv4 address field.
        body = Get("SelectCredential.aspx?new=1&type=iprange");
        Assert.Contains("IP Address:", body);
        Assert.Contains("class=\"required ipv4\"", body);
        Assert.Contains("<option value=\"9300\">10.93.0.1 - 10.93.0.9&nbsp;</option>", body);
    }
}
