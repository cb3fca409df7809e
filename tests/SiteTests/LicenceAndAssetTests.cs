/*
 * Checks the licence compliance, hover card and scan status pages of the running site against rows
 * written straight into the database. The constructor runs before each test. It clears the
 * 9600–9699 ID range, the 9610 asset's child rows and every scan server, then recreates three
 * users whose permissions decide which pages answer. Each test seeds its own rows and asserts on
 * the raw HTML or on a tag-stripped copy of it.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace SiteTests;

public class LicenceAndAssetTests
{
    public LicenceAndAssetTests()
    {
        // Removing every scan server leaves the status test's own server as the only one the page
        // can consider.
        Site.Sql("DELETE FROM tblAssets WHERE AssetID BETWEEN 9600 AND 9699; DELETE FROM tblOperatingsystem WHERE AssetID BETWEEN 9600 AND 9699;" +
                 "DELETE FROM tblOSLicenses WHERE LicenseID BETWEEN 9600 AND 9699; DELETE FROM tsysScanQueue WHERE QueueID BETWEEN 9600 AND 9699;" +
                 "DELETE FROM tblAssetComments WHERE AssetID = 9610; DELETE FROM tblAssetDocuments WHERE AssetID = 9610; DELETE FROM tblAssetLogons WHERE AssetID = 9610;" +
                 "DELETE FROM tblAssetRelations WHERE ChildAssetID = 9610; DELETE FROM tblAssetUserRelations WHERE AssetID = 9610; DELETE FROM tsysAssetTypes WHERE AssetType = 9610;" +
                 "DELETE FROM tsysScanServers;");
        Site.User("licenceadmin", null, "ReadOnlyEnabled", "Assets_View", "Software");
        Site.User("licencereader", null, "ReadOnlyEnabled", "Assets_View");
        Site.User("scannobody", null, "ReadOnlyEnabled");
    }

    /// <summary>
    /// Builds exact markup with no attributes or spacing, so Row("X", 2, 3, 1) gives
    /// &lt;tr&gt;&lt;td&gt;X&lt;/td&gt;&lt;td&gt;2&lt;/td&gt;&lt;td&gt;3&lt;/td&gt;&lt;td&gt;1&lt;/td&gt;&lt;/tr&gt;.
    /// </summary>
    static string Row(params object[] cells) => "<tr><td>" + string.Join("</td><td>", cells) + "</td></tr>";

    [Fact]
    public void LicencePagesShowCompliancePerOperatingSystemAndTheWindowsLicences()
    {
        Site.Sql("INSERT INTO tblAssets (AssetID, AssetName) VALUES (9600, 'a'), (9601, 'b'), (9602, 'c');" +
                 "INSERT INTO tblOperatingsystem (AssetID, Caption) VALUES (9600, 'Windows 96 Pro'), (9601, 'Windows 96 Pro'), (9602, 'Linux 96');" +
                 "INSERT INTO tblOSLicenses (LicenseID, OSname, Licenses) VALUES (9600, 'Windows 96 Pro', 3), (9601, 'Windows 96 Server', 1), (9602, 'Linux 96', 2);");
        var page = Site.Get("licenceadmin", "licensecalcos.aspx");
        Assert.Matches(@"<title>\s*Operating system license compliance \| Software\s*</title>", page.Body);
        // Assets 9600 and 9601 share one caption, so it must fill exactly one name cell rather
        // than one row per asset.
        Assert.Single(Regex.Matches(page.Body, "<td>Windows 96 Pro</td>"));
        // The columns are name, installed count, licences and a last value that equals licences
        // minus installed in every row here: 3 − 2, 1 − 0 and 2 − 1 all give 1.
        Assert.Contains(Row("Windows 96 Pro", 2, 3, 1), page.Body);
        Assert.Contains(Row("Windows 96 Server", 0, 1, 1), page.Body);
        Assert.Contains(Row("Linux 96", 1, 2, 1), page.Body);

        var windows = Site.Get("licenceadmin", "Software/licenses/WindowsLicenses.aspx");
        Assert.Contains(Row("Windows 96 Pro", 3), windows.Body);
        Assert.Contains(Row("Windows 96 Server", 1), windows.Body);
        Assert.DoesNotContain("Linux 96", windows.Body);

        // licencereader lacks the Software permission that licenceadmin has, so both pages
        // redirect it to access denied.
        Assert.True(Site.Get("licencereader", "licensecalcos.aspx").Denied);
        Assert.True(Site.Get("licencereader", "Software/licenses/WindowsLicenses.aspx").Denied);
    }

    [Fact]
    public void HoverCardShowsTheAssetsNameTypeLastLogonAndCounts()
    {
        Site.Sql("INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (9610, 'Printer 96');" +
                 "INSERT INTO tblAssets (AssetID, AssetName, Assettype) VALUES (9610, 'PRN-9610', 9610), (9611, 'SW-9611', 9610), (9612, 'other', 9610);" +
                 "INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID) VALUES (9611, 9610);" +
                 "INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, RelationType) VALUES (9610, 'owner96', 'D', 'Owner');" +
                 "INSERT INTO tblAssetLogons (AssetID, Username, Userdomain, Logontime) VALUES (9610, 'early96', 'D', '2026-01-01'), (9610, 'late96', 'D', '2026-03-01'), (9612, 'wrong96', 'D', '2026-05-01');" +
                 "INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (9610, 'x', 'a', NOW()), (9610, 'y', 'a', NOW()), (9612, 'z', 'a', NOW());" +
                 "INSERT INTO tblAssetDocuments (AssetID, Name) VALUES (9610, 'd1'), (9610, 'd2'), (9610, 'd3');");
        var page = Site.Get("licencereader", "hoverasset.aspx?AssetID=9610");
        Assert.Equal(HttpStatusCode.OK, page.Status);
        Assert.Contains("PRN-9610", page.Body);
        Assert.Contains("Type: Printer 96", page.Body);
        // The verbatim pattern's \\ matches one backslash; the later of 9610's two logons must
        // win, and 9612's still later logon must be ignored.
        Assert.Matches(@"Last logon: D\\late96", page.Body);
        // The two relations are the parent asset 9611 and the owner user relation; the trailing <
        // stops a count such as 20 from matching.
        Assert.Contains("Relations: 2<", page.Body);
        Assert.Contains("SW-9611", page.Body);
        Assert.Contains("owner96", page.Body);
        Assert.Contains("Comments: 2<", page.Body);
        Assert.Contains("Documents: 3<", page.Body);
    }

    [Fact]
    public void ScanStatusGivesPlaceInQueueProgressAndServerDown()
    {
        Site.Sql("INSERT INTO tsysScanQueue (QueueID, AssetID, Added, Started) VALUES (9620, 9620, NOW(), NOW()), (9621, 9621, NOW(), NULL), (9622, 9622, NOW(), NULL);" +
                 "INSERT INTO tsysScanServers (ServerName, LastSeen) VALUES ('scan96', NOW());");
        // Strips every tag and collapses whitespace, so labels and values split across elements
        // compare as one sentence.
        string Status(int asset) => Regex.Replace(Regex.Replace(Site.Get("licencereader", "scanstatus.aspx?AssetID=" + asset).Body, "<[^>]*>", ""), "\\s+", " ");
        // Row 9620 has started and has no place; 9621 and 9622 share one Added time and are
        // expected at places 1 and 2, in QueueID order.
        Assert.Contains("In progress: yes Place in queue: 0 Server down: no", Status(9620));
        Assert.Contains("In progress: no Place in queue: 1 Server down: no", Status(9621));
        Assert.Contains("In progress: no Place in queue: 2 Server down: no", Status(9622));

        // Setting the only server's LastSeen an hour back is enough for the page to report it
        // down.
        Site.Sql("UPDATE tsysScanServers SET LastSeen = NOW() - INTERVAL 1 HOUR");
        Assert.Contains("Server down: yes", Status(9621));
    }

    [Fact]
    public void ScanStatusIsDeniedForNoWebsiteUserAndWithoutAssetsView()
    {
        Assert.True(Site.Get("nosuchwebuser96", "scanstatus.aspx?AssetID=9621").Denied);
        Assert.True(Site.Get("scannobody", "scanstatus.aspx?AssetID=9621").Denied);
    }
}
