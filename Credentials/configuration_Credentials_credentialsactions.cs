/*
 * Holds the credential dialogs' form controls. Only when the request's action is editcred does it
 * load the credential whose CredID is the request's id into Credentials; for any other action
 * Credentials stays null.
 */
using System;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>Code-behind of ~/Scanning/Credentials/credentialsactions.aspx: the credential dialogs.</summary>
public class configuration_Credentials_credentialsactions : LS.NoViewStatePage
{
    protected HtmlForm frmNewCredentials;
    protected HtmlForm frmEditCredentials;
    protected HtmlForm Form1;
    protected HtmlForm importForm;
    protected HtmlGenericControl lblLogin;
    protected HtmlGenericControl lblPassword;
    protected HtmlInputText login;
    protected CheckBox chkWinp;
    protected CheckBox ScanSSHLink;
    protected FileUpload FileText;

    // The stored credential that action=editcred edits.
    public DataTable Credentials;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The id is passed as a parameter, not placed in the SQL text. An id that matches no row
        // gives an empty table.
        if (Request["action"] == "editcred")
            Credentials = LS.DB.ExecuteDataset("SELECT CredID, Credname, Credtype, Username, Flags FROM tsysCredentials WHERE CredID = @id", true,
                LS.DB.NewDBParameter("@id", Request["id"]));
    }
}
