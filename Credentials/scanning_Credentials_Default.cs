using System;
using System.Data;
using System.Web;

/// <summary>Code-behind of ~/Scanning/Credentials/Default.aspx: the global credentials, the credentials and their mappings.</summary>
public class scanning_Credentials_Default : LS.NoViewStatePage
{
    public DataTable Globalcredentials;
    public DataTable Credentials;
    public DataTable CredentialMappings;
    public DataTable tsysIPRangeCredentials;
    // True when the hash of some credential does not match the site's.
    public bool hasherror;

    private const string CheckHash = "CASE WHEN Hash = (SELECT Hash FROM tsysWebsiteHash) THEN 0 ELSE 1 END AS checkhash";

    protected void Page_Load(object sender, EventArgs e)
    {
        Globalcredentials = LS.DB.ExecuteDataset("SELECT Credname, Username, " + CheckHash + " FROM tsysCredentials WHERE GlobalCred = 1 ORDER BY CredID", true);
        Credentials = LS.DB.ExecuteDataset("SELECT CredID, Credname, Credtype, Username, Flags, " + CheckHash + " FROM tsysCredentials WHERE GlobalCred = 0 ORDER BY Credname", true);
        // One row per target and credential, the rows of one target together in scan priority order;
        // an IP range without credentials gives one row with CredID 0.
        CredentialMappings = LS.DB.ExecuteDataset(@"SELECT m.MappingType AS type, m.Mapping AS mapping, m.Mapping AS itemID,
                CASE m.MappingType WHEN 'Windows Computer' THEN 'computer16.png' ELSE 'domain16.png' END AS icon,
                m.CredID, c.Credname, c.Credtype, m.Priority
            FROM tsysCredentialMappings m LEFT JOIN tsysCredentials c ON c.CredID = m.CredID
            UNION ALL
            SELECT 'IP Range', CONCAT(r.Ipstart, ' - ', r.Ipend), r.IprangeID, 'iprange16.png', COALESCE(ic.CredID, 0), c.Credname, c.Credtype, ic.Priority
            FROM tsysIPRanges r LEFT JOIN tsysIPRangeCredentials ic ON ic.IprangeID = r.IprangeID LEFT JOIN tsysCredentials c ON c.CredID = ic.CredID
            ORDER BY type, mapping, itemID, Priority", true);
        tsysIPRangeCredentials = LS.DB.ExecuteDataset("SELECT CredID FROM tsysIPRangeCredentials", true);

        foreach (DataTable table in new[] { Globalcredentials, Credentials })
            foreach (DataRow row in table.Rows)
                if (row["checkhash"].ToString() != "0")
                    hasherror = true;
    }

    /// <summary>The login, or a warning when none is assigned.</summary>
    public string CheckLoginAssigned(string login)
    {
        return login == "" ? "<span class=\"rred\">No login assigned</span>" : HttpUtility.HtmlEncode(login);
    }

    /// <summary>The type text of a credential; SNMP carries its versions from Flags (1 v1, 2 v2, else both) or v3.</summary>
    public string GetType(object credtype, string flags)
    {
        string type = LS.CF.Credentialsactions.GetType(credtype);
        if (type == "SNMP")
            return "SNMP" + (flags == "1" ? "(v1)" : flags == "2" ? "(v2)" : "(v1/v2)");
        return type == "SNMPv3" ? "SNMP(v3)" : type;
    }

    /// <summary>Whether some mapping uses the credential.</summary>
    public bool InUse(int credId)
    {
        foreach (DataRow row in CredentialMappings.Rows)
            if (row["CredID"].ToString() == credId.ToString())
                return true;
        return false;
    }
}
