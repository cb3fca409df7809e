/*
 * Loads the non-global credentials by name, the IP ranges with their scan server's name, and all
 * scan servers into public tables that the page markup reads on each request. GetType passes a
 * type code on to the shared type-name lookup.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;

/// <summary>Code-behind of ~/Scanning/Credentials/SelectCredential.aspx: the credential picker.</summary>
public class Configuration_Credentials_SelectCredential : LS.NoViewStatePage
{
    protected HtmlForm Form1;
    // The credentials offered.
    public DataTable Result;
    public DataTable IPranges;
    public DataTable ScanServers;

    protected void Page_Load(object sender, EventArgs e)
    {
        Result = LS.DB.ExecuteDataset("SELECT CredID, Credname, Credtype FROM tsysCredentials WHERE GlobalCred = 0 ORDER BY Credname", true);
        // The left join keeps IP ranges that match no scan server, and gives them a null
        // Servername.
        IPranges = LS.DB.ExecuteDataset(@"SELECT r.IprangeID, r.Ipstart, r.Ipend, s.Servername
            FROM tsysIPRanges r LEFT JOIN tsysScanServers s ON s.ScanserverID = r.ScanserverID ORDER BY r.Ipstart", true);
        ScanServers = LS.DB.ExecuteDataset("SELECT ScanserverID, Servername FROM tsysScanServers", true);
    }

    /// <summary>The type name of a credential, its CSS class.</summary>
    public string GetType(object credtype)
    {
        return LS.CF.Credentialsactions.GetType(credtype);
    }
}
