/*
 * Builds and renders the popup fragments for entering, editing, adding and importing credentials,
 * picking the fragment from the action query value on a first, non-postback request. The
 * constructor loads a static string resource once, and FrameworkInitialize hands it to the page
 * before BuildControlTree creates four forms and installs RenderCredentialsActions as the page's
 * renderer. That renderer writes a block of jQuery script built from literal text, chunks of the
 * string resource and query-dependent pieces, then renders at most one of the forms. Each form's
 * own render delegate lays out its fields, and the edit form decodes the Credtype and Flags
 * columns of the first Credentials row into labels, checkboxes and preselected options.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;

namespace ASP
{
/// <summary>
/// Page handler whose output is written by render delegates instead of markup, so every field and
/// script fragment comes from the methods below.
/// </summary>
public class scanning_credentials_credentialsactions_aspx : global::configuration_Credentials_credentialsactions, System.Web.IHttpHandler
{
    /// <summary>
    /// Static, so the resource is read only by the first instance and is then shared by every later
    /// instance in the application domain.
    /// </summary>
    private static bool initialized;
    private static object stringResource;

    public scanning_credentials_credentialsactions_aspx()
    {
        AppRelativeVirtualPath = "~/Scanning/Credentials/credentialsactions.aspx";
        // The constructor runs before FrameworkInitialize, so stringResource is already set when
        // SetStringResourcePointer receives it.
        if (!initialized)
        {
            stringResource = ReadStringResource();
            initialized = true;
        }
        Server.ScriptTimeout = 30000000;
    }

    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        // WriteUTF8ResourceString reads from this pointer by offset and length, so it has to be
        // set before any render delegate runs.
        SetStringResourcePointer(stringResource, 0);
        BuildControlTree();
    }

    /// <summary>
    /// Every form is built and added on each request, but RenderCredentialsActions replaces default
    /// rendering and decides which one reaches the output.
    /// </summary>
    private void BuildControlTree()
    {
        ResponseEncoding = "utf-8";
        EnableViewState = false;
        EnableEventValidation = false;
        InitializeCulture();

        Controls.Add(BuildNewCredentialsForm());
        Controls.Add(BuildEditCredentialsForm());
        Controls.Add(BuildAddCredentialsForm());
        Controls.Add(BuildImportForm());
        // After this delegate is set, the controls are not rendered in collection order; only the
        // forms that RenderCredentialsActions calls RenderControl on are written.
        SetRenderMethodDelegate(new RenderMethod(RenderCredentialsActions));
    }

    private HtmlForm BuildNewCredentialsForm()
    {
        // Assigned to the field so display_new_credentialsForm can later render lblLogin, login,
        // lblPassword and chkWinp at chosen spots inside its table.
        frmNewCredentials = new HtmlForm();
        frmNewCredentials.Attributes["class"] = "frmConfigPopup";
        frmNewCredentials.ID = "frmNewCredentials";
        frmNewCredentials.Action = "#";

        lblLogin = new HtmlGenericControl("label");
        lblLogin.ID = "lblLogin";
        lblLogin.Attributes["for"] = "login";
        lblLogin.Controls.Add(new LiteralControl("Login: "));
        frmNewCredentials.Controls.Add(lblLogin);

        login = new HtmlInputText();
        login.Attributes["type"] = "text";
        login.Name = "login";
        login.ID = "login";
        // The class values are CSS hooks that the page's client script reads; the editglobal
        // script also adds windowslogin and netbios to this input for the windows id.
        login.Attributes["class"] = "required usernamecheck";
        login.Attributes["autocomplete"] = "off";
        frmNewCredentials.Controls.Add(login);

        lblPassword = new HtmlGenericControl("label");
        lblPassword.ID = "lblPassword";
        lblPassword.Attributes["for"] = "name";
        lblPassword.Controls.Add(new LiteralControl("Password: "));
        frmNewCredentials.Controls.Add(lblPassword);

        chkWinp = new CheckBox();
        chkWinp.ApplyStyleSheetSkin(this);
        chkWinp.ID = "chkWinp";
        chkWinp.Attributes["class"] = "togglePasswordMode";
        // rel names password1, the id of the password input that display_new_credentialsForm
        // writes as raw HTML, so the checkbox and that field are linked by id.
        chkWinp.Attributes["rel"] = "password1";
        chkWinp.Text = "Show password";
        frmNewCredentials.Controls.Add(chkWinp);

        frmNewCredentials.SetRenderMethodDelegate(new RenderMethod(display_new_credentialsForm));
        return frmNewCredentials;
    }

    private HtmlForm BuildEditCredentialsForm()
    {
        frmEditCredentials = new HtmlForm();
        frmEditCredentials.Attributes["class"] = "frmConfigPopup";
        frmEditCredentials.ID = "frmEditCredentials";
        // Holds no child controls, because display_edit_credentialsForm writes its whole table
        // from the Credentials row.
        frmEditCredentials.SetRenderMethodDelegate(new RenderMethod(display_edit_credentialsForm));
        return frmEditCredentials;
    }

    private HtmlForm BuildAddCredentialsForm()
    {
        Form1 = new HtmlForm();
        Form1.Attributes["class"] = "frmConfigPopup";
        Form1.ID = "Form1";
        Form1.Action = "#";

        // Points at password1 in the same way as chkWinp; its position in the add form is set by
        // display_add_credentialsForm.
        ScanSSHLink = new CheckBox();
        ScanSSHLink.ApplyStyleSheetSkin(this);
        ScanSSHLink.ID = "ScanSSHLink";
        ScanSSHLink.Attributes["class"] = "togglePasswordMode";
        ScanSSHLink.Attributes["rel"] = "password1";
        ScanSSHLink.Text = "Show password";
        Form1.Controls.Add(ScanSSHLink);

        Form1.SetRenderMethodDelegate(new RenderMethod(display_add_credentialsForm));
        return Form1;
    }

    private HtmlForm BuildImportForm()
    {
        importForm = new HtmlForm();
        importForm.ID = "importForm";
        importForm.Method = "post";
        importForm.Action = "/Scanning/credentials/credentialsactions.aspx?action=importcredentials";
        importForm.Enctype = "multipart/form-data";
        // Targeting the zero-size upload_target iframe written below loads the multipart post's
        // response inside that iframe, so the popup page is not replaced.
        importForm.Target = "upload_target";

        importForm.Controls.Add(new LiteralControl(@"
       <div>
           <table>
               <tr>
                   <td style=""padding-right:10px;""><label>Import File (CSV) </label></td>
                   <td>"));

        FileText = new FileUpload();
        FileText.ApplyStyleSheetSkin(this);
        FileText.ID = "FileText";
        FileText.Attributes["size"] = "35";
        FileText.Attributes["accept"] = ".csv";
        importForm.Controls.Add(FileText);

        importForm.Controls.Add(new LiteralControl("</td>\n               </tr>\n               <iframe id=\"upload_target\" name=\"upload_target\" style=\"width:0;height:0;border:0px solid #fff;\"></iframe>\n           </table>\n       </div>  \n   "));
        return importForm;
    }

    /// <summary>
    /// Handles four actions: editglobal, editcred, addcred and loadimportcredentials. Any other
    /// action, or any postback, writes only the cache headers.
    /// </summary>
    private void RenderCredentialsActions(HtmlTextWriter writer, Control container)
    {
        // The three headers together tell browsers and proxies not to reuse a cached popup, so
        // each open fetches fresh values.
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;

        if (!IsPostBack)
        {
            if (Request.QueryString["action"] == "editglobal" && !IsPostBack)
            {

                // For id windows the login field gets the windowslogin and netbios classes. For id
                // SNMP the checkbox label becomes Show community and the password field loses
                // required. The id is HTML-encoded into the dialog icon path, giving for example
                // images/SNMP16.png.
                writer.Write(@"

<script type=""text/javascript"">
    $(""#chkWinp"").closest(""span"").hide();
    $(""input[type='password']"").on(""keyup"", function(event) {
        $(""#chkWinp"").closest(""span"").show();
        
    });


    " + (Request.QueryString["id"] == "windows" ? "$(\"#login\").addClass(\"windowslogin\");$(\"#login\").addClass(\"netbios\");" : "") +
    (Request.QueryString["id"] == "SNMP" ? @"
  
    $('label[for=""chkWinp""]').text(""Show community"");

    " : ""));

                WriteUTF8ResourceString(writer, 4806, 897, true);

                writer.Write((Request.QueryString["id"] == "SNMP" ? @"
        $(""#""+id).removeClass(""required"");
     
        $('label[for=""chkWinp""]').text(""Show community"");

        " : "") +
@"


    });
    " + (Request.QueryString["id"] == "SNMP" ? "$(\"#password1\").removeClass(\"required\");" : "") +
@"
    $(""#ui-dialog-title-DialogLoader"").before(""<img style='float:left; padding-right:5px;' src='" + LS.General.PathPrefix() + "images/" + HttpUtility.HtmlEncode(Request.QueryString["id"]) + @"16.png' />"");
</script>




");
                // The script above runs before the form markup that follows it.
                frmNewCredentials.RenderControl(writer);
                writer.Write(" \n\n\n\n");
            }
            else if (Request.QueryString["action"] == "editcred")
            {

                // The editcred branch reads Credentials.Rows[0] several times here and in
                // display_edit_credentialsForm, so it assumes at least one row is loaded.
                writer.Write(@"




<script type=""text/javascript"">

    $(document).ready(function() {
        $('#authtype').trigger('change');
        $("".infoIcon"").tooltip({ 
            content: ""<img src='" + LS.General.PathPrefix());

                WriteUTF8ResourceString(writer, 5703, 533, true);
                // The dialog icon path comes from the name GetType returns for the Credtype
                // column, not from the id query value.
                writer.Write(LS.General.PathPrefix() + "images/" + LS.CF.Credentialsactions.GetType(Credentials.Rows[0]["Credtype"]));
                WriteUTF8ResourceString(writer, 6236, 742, true);
                // The SNMP check appears three times, each placed right after a different resource
                // chunk, so each one lands at a separate point in the script.
                if (Request.QueryString["id"] == "SNMP")
                {
                    writer.Write("$(\"#\"+id).removeClass(\"required\");");
                }
                WriteUTF8ResourceString(writer, 6978, 714, true);
                if (Request.QueryString["id"] == "SNMP")
                {
                    writer.Write("$(\"#\"+id).removeClass(\"required\");");
                }
                WriteUTF8ResourceString(writer, 7692, 524, true);
                if (Request.QueryString["id"] == "SNMP")
                {
                    writer.Write("$(\"#\"+id).removeClass(\"required\");");
                }

                // Compares the lowercased type name, so a GetType result of Windows or windows
                // both add the windowslogin class.
                writer.Write((LS.CF.Credentialsactions.GetType(Credentials.Rows[0]["Credtype"]).ToLower() == "windows" ? "$(\"#login\").addClass(\"windowslogin\");" : "") +
                "\n</script>\n\n<style> \n.ui-tooltip{min-width: 440px;}\n</style>\n\n ");
                frmEditCredentials.RenderControl(writer);
                writer.Write(" \n\n\n");
            }
            else if (Request["action"] == "addcred" && !IsPostBack)
            {
                // The tooltip image is fixed to exampleSSH2.png. The PathPrefix values between the
                // resource chunks that follow complete image paths the chunks begin.
                writer.Write(@"

<script type=""text/javascript"">
    $(document).ready(function () { 
        $("".infoIcon"").tooltip({ 
            content: ""<img src='" + LS.General.PathPrefix() + @"images/exampleSSH2.png' />""        
        });
    });
    $(""#ui-dialog-title-DialogLoader"").before(""<img id='tmpdialogicon' style='float:left; padding-right:5px;' src='" + LS.General.PathPrefix());

                WriteUTF8ResourceString(writer, 8216, 414, true);
                writer.Write(LS.General.PathPrefix());
                WriteUTF8ResourceString(writer, 8630, 395, true);
                writer.Write(LS.General.PathPrefix());
                WriteUTF8ResourceString(writer, 9025, 3254, true);

                Form1.RenderControl(writer);
                writer.Write(" \n\n\n");
            }
            else if (Request["action"] == "loadimportcredentials" && !IsPostBack )
            {
                // The whole script for the import popup comes from the string resource. importForm
                // follows it, and its post goes to the importcredentials action.
                WriteUTF8ResourceString(writer, 12279, 2179, true);
                importForm.RenderControl(writer);
                writer.Write("   \n    \n");
            }
        }

    }

    /// <summary>
    /// Resource chunks and dynamic pieces alternate, so the order of these writes decides where the
    /// disabled attribute and the checkbox land in the markup.
    /// </summary>
    private void display_add_credentialsForm(HtmlTextWriter writer, Control container)
    {
        WriteUTF8ResourceString(writer, 1238, 272, true);
        // Request checks the query string and also the form, cookies and server variables, so a
        // posted to value also disables the field.
        if (Request["to"] == "Windows" || Request["to"] == "uniquewin")
        {
            writer.Write(" disabled=\"disabled\" ");
        }
        WriteUTF8ResourceString(writer, 1510, 1071, true);
        ScanSSHLink.RenderControl(writer);
        WriteUTF8ResourceString(writer, 2581, 2225, true);
        writer.Write(LS.General.PathPrefix());
        writer.Write("images/unknown16.png\" style=\"cursor: help;\"></td>\n    </tr>\n</table>\n");
    }

    /// <summary>
    /// Writes a two-row login and password table with a FrmValError container after it.
    /// </summary>
    protected void display_new_credentialsForm(HtmlTextWriter writer, Control container)
    {

        writer.Write(@"
    <table border=""0"" cellpadding=""2"" cellspacing=""0"">

  <tr>
    <td>");
        lblLogin.RenderControl(writer);
        writer.Write("</td>\n    <td>");
        login.RenderControl(writer);
        writer.Write(@"</td>
  </tr>
  <tr>
    <td>");
        lblPassword.RenderControl(writer);
        writer.Write("</td>\n    ");
        // The password input is written as raw HTML with id password1, the id that chkWinp's rel
        // points at.
        writer.Write("\n    <td><input style=\"display: none\"/><input type=\"password\" name=\"password1\" id=\"password1\" autocomplete=\"off\"   ");
        // tabindex -1 keeps keyboard tabbing off the community field for SNMP, where the
        // editglobal script has also removed required.
        if (Request.QueryString["id"] == "SNMP")
        {
            writer.Write(" tabindex=\"-1\" ");
        }
        // The value is always the fixed mask, never a stored secret, and onfocus clears it so the
        // user types a new value.
        writer.Write(@" onfocus=""this.value='';"" class=""required"" value=""*****""/> ");
        chkWinp.RenderControl(writer);
        writer.Write("</td>\n  \n  \n  </tr>\n</table>\n\n<div id=\"FrmValError\">\n\t\t</div>\n\n");
    }


    /// <summary>
    /// Builds the edit table from Credtype: 1 adds windows login classes, 2 hides and disables
    /// login and says Community, 5 adds auth and encryption selects, 6 says Passphrase and adds an
    /// extra row.
    /// </summary>
    protected void display_edit_credentialsForm(HtmlTextWriter writer, Control container)
    {
        writer.Write(@"
  
<table id=""editcredd"">
<tr>
    <td>Type: </td>
    <td><select disabled=""disabled"">
            <option value=""" + LS.CF.Credentialsactions.GetType(Credentials.Rows[0]["Credtype"]) + @""">
                 ");
        // The type select is disabled, so it only shows the type; the posted type comes from the
        // hidden credtype input at the end.
        if (Credentials.Rows[0]["Credtype"].ToString() == "2")
        {
            writer.Write(@"
                 SNMP (v1/v2)
                 ");
        }
        else
        {
            writer.Write(LS.CF.Credentialsactions.GetType(Credentials.Rows[0]["Credtype"]));
            writer.Write(@"
                 ");
        }
        writer.Write(@"
            </option>
        </select></td>
    <td class=""frmerrorcontainer""></td>
</tr>
<tr>
    <td>Name: </td>
    <td><input type=""text"" name=""name"" id=""name"" class=""required"" value=""" + HttpUtility.HtmlEncode(Credentials.Rows[0]["Credname"]) + @""" autocomplete=""off""/></td>
    <td class=""frmerrorcontainer""></td>
</tr>
<tr " + (Credentials.Rows[0]["Credtype"].ToString() == "2" ? "style=\"display: none;\" " : "") + @" >
    <td>Login: </td>
    <td><input type=""text""  autocomplete=""off"" " + (Credentials.Rows[0]["Credtype"].ToString() == "2" ? "disabled=\"disabled\" " : "")
            + @" class=""required " + (Credentials.Rows[0]["Credtype"].ToString() == "1" ? "windowslogin netbios usernamecheck" : "") + @""" name=""login"" id=""login"" value=""" + HttpUtility.HtmlEncode(Credentials.Rows[0]["Username"]) + @""" /></td>
    <td class=""frmerrorcontainer""></td>
</tr>
<tr>
    <td>
        " +
        (Credentials.Rows[0]["Credtype"].ToString() == "2" ? @"
        Community:

         " : (Credentials.Rows[0]["Credtype"].ToString() == "6" ? @"
            Passphrase:
         " : @"
                Password:
            ")));

        // The resource chunk written between the label text and the Show label is fixed and does
        // not depend on Credtype.
        WriteUTF8ResourceString(writer, 0, 269, true);

        if (Credentials.Rows[0]["Credtype"].ToString() == "2")
        {
            writer.Write(@"
            Show Community
           ");
        }
        else
        {
            writer.Write(@"
         Show password
         ");
        }
        writer.Write(@"
     </label></td>
</tr>

");
        int flags = 0;
        int authtype = 0;
        int encryption = 0;

        // If Flags is empty or not numeric, TryParse leaves flags at 0. For type 5 that selects
        // None for authentication and None for encryption.
        int.TryParse(Credentials.Rows[0]["Flags"].ToString(), out flags);

        if (Credentials.Rows[0]["Credtype"].ToString() == "2")
        {
            writer.Write(@"
        <tr>
            <td>&nbsp;</td>
            <td>
                <table>
                    <tr>
                        <td><input type=""checkbox"" id=""usesnmp1"" name=""usesnmp1"" ");
            // usesnmp1 is checked for any flags value except 2.
            switch (flags)
            {
                case 2:
                    break;
                default:
                    writer.Write("checked=\"checked\"");
                    break;
            }
            writer.Write(@"/></td>
                        <td><label for=""usesnmp1"">Use SNMP(v1)</label></td>
                    </tr>
                    <tr>
                        <td><input type=""checkbox"" id=""usesnmp2"" name=""usesnmp2"" ");
            // This is true whenever flags is not 1. Flags 0 checks both boxes, 1 checks only v1,
            // and 2 checks only v2.
            if (flags == 2 || flags != 1)
                writer.Write("checked=\"checked\"");
            writer.Write(@"/></td>
                        <td><label for=""usesnmp2"">Use SNMP(v2)</label></td>
                    </tr>
                </table>
            </td>
        </tr>
    ");
        }
        if (Credentials.Rows[0]["Credtype"].ToString() == "5")
        {
            WriteUTF8ResourceString(writer, 269, 386, true);

            // The switch reads only the 16s part for encryption and sets authtype only for 1 or 2
            // alone. Flags 33 gives encryption 2 (AES 128), and the check below sees 33 % 16 = 1,
            // odd, so MD5. Flags 50 gives encryption 3 and, being even, SHA.
            switch (flags)
            {
                case 1:
                    authtype = 1;//MD5
                break;

                case 2:
                    authtype = 2;//SHA
                break;


                case 16:
                encryption = 1;
break;
                case 17:
                encryption = 1;
break;
                case 18:
                encryption = 1;
break;

                case 32:
                encryption = 2;
break;
                case 33:
                encryption = 2;
break;
                case 34:
                encryption = 2;
break;

                case 48:
                encryption = 3;
break;
                case 49:
                encryption = 3;
break;
                case 50:
                encryption = 3;
break;

                case 64:
                encryption = 4;
break;
                case 65:
                encryption = 4;
break;
                case 66:
                encryption = 4;
break;

                case 80:
                encryption = 5;
break;
                case 81:
                encryption = 5;
break;
                case 82:
                encryption = 5;
break;
            }

            // For combined values above 16 that are not a multiple of 16, authentication comes from
            // parity: an even value means SHA and an odd value means MD5. A multiple of 16 keeps
            // authtype 0 (encryption choice with no authentication). Values outside the listed
            // cases leave encryption at 0.
            if (flags > 16 && flags % 16 != 0)
            {
                if (flags % 2 == 0)
                {
                    authtype = 2;
                }
                else
                {
                    authtype = 1;
                }

            }

            // The option values 0, 1 and 2 match the authtype codes set above, so the stored
            // choice comes back preselected.
            writer.Write(@"
    <tr class=""snmpv3items"">  
       <td>Authentication type:</td>
        <td>
            <select id=""authtype"" name=""authtype"">
                <option value=""0"" " + (authtype == 0 ? "selected=\"selected\"" : "") + @">None</option>
                <option value=""1"" " + (authtype == 1 ? "selected=\"selected\"" : "") + @">MD5</option>
                <option value=""2"" " + (authtype == 2 ? "selected=\"selected\"" : ""));

            WriteUTF8ResourceString(writer, 655, 270, true);

            // These option values are the multiples of 16 that match the cases above: encryption 1
            // selects 16 (DES) and so on up to 5 selecting 80.
            writer.Write((encryption == 0 ? "selected=\"selected\"" : "") + @">None</option>
                <option value=""16"" " + (encryption == 1 ? "selected=\"selected\"" : "") + @">DES</option>
                <option value=""32"" " + (encryption == 2 ? "selected=\"selected\"" : "") + @">AES 128</option>
                <option value=""48"" " + (encryption == 3 ? "selected=\"selected\"" : "") + @">AES 192</option>
                <option value=""64"" " + (encryption == 4 ? "selected=\"selected\"" : "") + @">AES 256</option>
                <option value=""80"" " + ((encryption == 5) ? "selected=\"selected\"" : "") + @">Triple DES</option>
            </select>
        </td>
        <td class=""frmerrorcontainer""></td>
    </tr>

");

        }
        // Adds a row from the resource that ends with a help icon; the icon's path prefix is
        // written between the chunk and the image name.
        if (Credentials.Rows[0]["Credtype"].ToString() == "6")
        {
            WriteUTF8ResourceString(writer, 925, 313, true);
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/unknown16.png"" style=""cursor: help;""></td>
    </tr>

");
        }

        // The hidden credtype sends back the stored type code, HTML-encoded, because the disabled
        // select above is not submitted with the form.
        writer.Write(@"
</table>

<input type=""hidden"" id=""credtype"" name=""credtype"" value=""" + HttpUtility.HtmlEncode(Credentials.Rows[0]["Credtype"].ToString()) + @"""/>
        
");

    }




}
}
