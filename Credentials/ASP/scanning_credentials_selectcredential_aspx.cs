/*
 * Renders the credential-selection fragment for scanning. It writes inline script and style, an
 * optional form row for entering a new target, and a list of stored credentials. The constructor
 * loads the shared string resource and the file dependencies once per type. FrameworkInitialize
 * then hands them to each instance and builds the control tree, and output runs through
 * __Render__control1, which renders the single child form (and so __RenderForm1) partway through.
 * Which pieces appear depends on the request values "new", "type" and "mtype" and on the IPranges,
 * ScanServers and Result tables inherited from the base page; on a postback no markup is written.
 */
using System;
using System.Data;

using System.Web;


namespace ASP {
/// <summary>
/// Page handler whose output comes entirely from the render delegates below; the data tables, the
/// Form1 field and the one-argument GetType come from the inherited page class.
/// </summary>
[global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
public class scanning_credentials_selectcredential_aspx : global::Configuration_Credentials_SelectCredential, global::System.Web.IHttpHandler {
    /// <summary>
    /// Guards the one-time load in the constructor; once the first instance sets it, later
    /// instances skip the load and reuse the two static values below.
    /// </summary>
    private static bool @__initialized;
    
    /// <summary>
    /// Shared string resource read by the first instance; each WriteUTF8ResourceString call copies
    /// a stored markup block out of it, so every instance must be pointed at it before rendering.
    /// </summary>
    private static object @__stringResource;
    
    /// <summary>
    /// Wrapped dependency list for the page's markup and code-behind files, built once and attached
    /// to every instance in FrameworkInitialize.
    /// </summary>
    private static object @__fileDependencies;
    
    /// <summary>
    /// Sets the app-relative path on every instance; only the first instance reads the string
    /// resource and builds the dependency list, so later requests share both statics.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public scanning_credentials_selectcredential_aspx() {
        string[] dependencies;
        this.AppRelativeVirtualPath = "~/Scanning/Credentials/SelectCredential.aspx";
        if ((global::ASP.scanning_credentials_selectcredential_aspx.@__initialized == false)) {
            global::ASP.scanning_credentials_selectcredential_aspx.@__stringResource = this.ReadStringResource();
            dependencies = new string[2];
            dependencies[0] = "~/Scanning/Credentials/SelectCredential.aspx";
            dependencies[1] = "~/Scanning/Credentials/SelectCredential.aspx.cs";
            global::ASP.scanning_credentials_selectcredential_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            // Set only after both statics are assigned, so any instance that later sees true finds
            // them filled.
            global::ASP.scanning_credentials_selectcredential_aspx.@__initialized = true;
        }
        // Sets the script timeout, in seconds, on every request, outside the one-time block,
        // because it belongs to the current server context and not to the shared statics.
        this.Server.ScriptTimeout = 30000000;
    }
    
    /// <summary>
    /// Creates the HtmlForm, stores it in the inherited Form1 field and gives it __RenderForm1 as
    /// render delegate, so the form's body comes from that method instead of parsed child controls.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm1() {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
        this.Form1 = @__ctrl;
        @__ctrl.ID = "Form1";
        @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderForm1));
        // Registers the new control with the tracing helper; if the helper could not be loaded the
        // call does nothing.
        @__PageInspector_SetTraceData(new object[] { @__ctrl, null, 11402, 32, false });
        return @__ctrl;
    }
    
    /// <summary>
    /// Writes the body of Form1: a hidden "selected" input and a table opening, then, only when the
    /// request value "new" equals "1", a row for entering a new target plus an IP-range drop-down.
    /// With any other value, or none, only the markup written before the check appears.
    /// </summary>
    private void @__RenderForm1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

        __PageInspector_EndRenderTracing(new object[] { @__w });
        __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11434, 86, true });
        @__w.Write("\n        <input type=\"hidden\" name=\"selected\" id=\"selected\"/>\n        " +
                "<table>\n        ");
        __PageInspector_EndRenderTracing(new object[] { @__w });
        __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11520, 95, false });

        // The Request indexer searches query string, form, cookies and server variables in turn; a
        // missing key gives null, which never equals "1", so the new-entry section is skipped.
        if ((Request[@"new"] == @"1"))
        {
            // For type "mapping" a stored markup block from the string resource is written ahead
            // of the input row.
            if ((Request[@"type"] == @"mapping"))
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11615, 545, true });
                // Copies a fixed slice of the shared string resource to the writer; the offset and
                // length must match that resource, so they cannot be edited on their own.
                this.WriteUTF8ResourceString(@__w, 46218, 545, true);
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12160, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12167, 64, true });
            @__w.Write("\n          \n          <tr>\n              <td>\n                  ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12231, 71, false });

            // Chooses the label for the identifier field. Example: type Windows or mapping gives
            // "Domain or Workgroup:", type uniquewin gives the Domain\Computername label, and any
            // other value or none gives "IP Address:". The same three-way test is repeated below
            // for the input's class, and the two must stay in step.
            if ((Request[@"type"] == @"Windows") || (Request[@"type"] == @"mapping"))
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12302, 114, true });
                @__w.Write("\n                        <label class=\"lbln\" style=\"width: 140px;\">Domain or Workgrou" +
                        "p:</label>\n                  ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12416, 58, false });
            }
            else if (Request.QueryString[@"type"] == @"uniquewin")
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12474, 116, true });
                @__w.Write("\n                        <label class=\"lbln\" style=\"width: 140px;\">\"Domain\\Computername\":" +
                        "</label>\n                  ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12590, 10, false });
            }
            else
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12600, 105, true });
                @__w.Write("\n                        <label class=\"lbln\" style=\"width: 140px;\">IP Address:</label>" +
                        "\n                  ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12705, 7, false });
            }

            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12712, 102, true });
            // Leaves the input's class attribute open after "required "; the branch below appends
            // the type-specific class names and the write after it closes the attribute.
            @__w.Write("\n              </td>\n              <td>\n                <input type=\"text\" id" +
                    "=\"newID\" class=\"required ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12814, 70, false });

            // Example: type=uniquewin yields class="required  uniquewindows netbios " and a
            // missing type yields class="required ipv4", because the opening literal already ends
            // with a space.
            if ((Request[@"type"] == @"Windows") || (Request[@"type"] == @"mapping"))
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12884, 7, true });
                @__w.Write("netbios");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12891, 58, false });
            }
            else if (Request.QueryString[@"type"] == @"uniquewin")
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12949, 23, true });
                @__w.Write(" uniquewindows netbios ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12972, 11, false });
            }
            else
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12983, 4, true });
                @__w.Write("ipv4");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12987, 7, false });
            }

            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 12994, 169, true });
            // Closes the text input and opens the cell and the select that list the IP ranges.
            @__w.Write("\" name=\"newID\"/>\n              </td>\n              <td class=\"hide\" id=\"ipran" +
                    "getd\">\n                <select id=\"iprangeselect\" name=\"iprangeselect\">\n     " +
                    "               ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13163, 63, false });

            // One option per IPranges row: the value is the HTML-encoded IprangeID and the text is
            // "Ipstart - Ipend", each encoded; an empty table leaves the select with no options.
            foreach (DataRow row in IPranges.Rows) {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13226, 40, true });
                @__w.Write("\n                        <option value=\"");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13266, 22, false });
                @__w.Write( System.Web.HttpUtility.HtmlEncode(row["IprangeID"]));
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13288, 2, true });
                @__w.Write("\">");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13290, 20, false });
                @__w.Write( System.Web.HttpUtility.HtmlEncode(row["Ipstart"]));
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13310, 3, true });
                @__w.Write(" - ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13313, 18, false });
                @__w.Write( System.Web.HttpUtility.HtmlEncode(row["Ipend"]));
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13331, 6, true });
                @__w.Write("&nbsp;");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13337, 71, false });
                // The server name is added only when ScanServers has more than one row. Example:
                // with 2 rows an option reads "start - end&nbsp;(name)", and with 1 row or none it
                // ends at "&nbsp;". The whole concatenated string is encoded at once.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(ScanServers.Rows.Count>1 ? "(" + row["Servername"] + ")" : ""));
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13408, 30, true });
                @__w.Write("</option>\n                    ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13438, 7, false });
            }

            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13445, 164, true });
            // Closes the select, row and table opened above and adds the hidden iprangetext input.
            @__w.Write("\n                </select>\n              </td>\n          </tr>\n      " +
                    "</table>\n      <input type=\"hidden\" id=\"iprangetext\" name=\"iprangetext\"/>\n   " +
                    "     <br />\n      ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13609, 7, false });
        }

        __PageInspector_EndRenderTracing(new object[] { @__w });
        __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13619, 7, false });
    }
    
    
    /// <summary>
    /// Resolved once when the type is initialised; a null value makes every tracing wrapper below a
    /// no-op.
    /// </summary>
    private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
    
    private static global::System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
    
    private static global::System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
    
    /// <summary>
    /// Finds a method by name on the tracing helper type. Type.GetType runs with throwOnError
    /// false, so an unavailable assembly yields null instead of an exception and this returns null;
    /// GetMethod also returns null for an unknown name.
    /// </summary>
    private static global::System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
        global::System.Type helper = global::System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.Vi" +
                "sualStudio.Web.PageInspector.Tracing, Version=14.0.0.0, Culture=neutral, PublicKe" +
                "yToken=b03f5f7f11d50a3a", false, false);
        if ((helper != null)) {
            return helper.GetMethod(helperName);
        }
        return null;
    }
    
    /// <summary>
    /// Invokes the helper as a static method (null target) with the array passed through unchanged,
    /// only when it was found.
    /// </summary>
    private void __PageInspector_SetTraceData(object[] parameters) {
        if ((__PageInspector_SetTraceDataMethod != null)) {
            __PageInspector_SetTraceDataMethod.Invoke(null, parameters);
        }
    }
    
    /// <summary>
    /// Starts a traced output segment; the array carries the writer, the virtual path, two integers
    /// and a flag, all passed through as given.
    /// </summary>
    private void __PageInspector_BeginRenderTracing(object[] parameters) {
        if ((__PageInspector_BeginRenderTracingMethod != null)) {
            __PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
        }
    }
    
    /// <summary>
    /// Ends the current traced segment for the writer; it takes the writer alone and, like the
    /// other wrappers, does nothing without the helper.
    /// </summary>
    private void __PageInspector_EndRenderTracing(object[] parameters) {
        if ((__PageInspector_EndRenderTracingMethod != null)) {
            __PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
        }
    }
    
    /// <summary>
    /// Configures the page before any rendering: UTF-8 response encoding, view state and event
    /// validation off, culture initialised. It then builds the form and adds it as the only parsed
    /// child. The form must be added here because __Render__control1 reaches it as Controls[0].
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private void __BuildControlTree(global::ASP.scanning_credentials_selectcredential_aspx @__ctrl) {
        System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
        @__ctrl.ResponseEncoding = "utf-8";
        @__ctrl.EnableViewState = false;
        @__ctrl.EnableEventValidation = false;
        this.InitializeCulture();
        System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlForm1();
        @__parser.AddParsedSubObject(@__ctrl1);
        // From here the page's output comes from __Render__control1, which receives the page
        // itself as parameterContainer.
        @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
    }
    
    /// <summary>
    /// Writes the whole fragment. It sets no-cache headers on every request, then, only when the
    /// request is not a postback, emits the script block, the style block, the form through
    /// Controls[0] and the credential list. On a postback only the headers are set.
    /// </summary>
    private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {

        __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 315, 139, false });
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;
        
        if ((this.IsPostBack == false))
        {
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 454, 202, true });
            // Disables the first button of the enclosing dialog's button set as soon as this
            // fragment's script runs.
            @__w.Write("\n <script type=\"text/javascript\">\n     $(\".ui-dialog-buttonset\").children().first().addClas" +
                    "s(\"ui-state-disabled\");\n     $(\".ui-dialog-buttonset\").children().first(\"button\")." +
                    "prop(\"disabled\", true);\n\n    ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 656, 45, false });

            // The first dialog button is labelled "Change" for mtype=windows and "Add" for any
            // other value or none.
            if ((Request[@"mtype"] == @"windows"))
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 701, 130, true });
                @__w.Write(" \n        $(\'#DialogLoader\').parent().find(\".ui-dialog-buttonset\").children().first" +
                        "().find(\".ui-button-text\").html(\"Change\");\n    ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 831, 18, false });
            }
            else
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 849, 126, true });
                @__w.Write("\n        $('#DialogLoader').parent().find(\".ui-dialog-buttonset\").children(" +
                        ").first().find(\".ui-button-text\").html(\"Add\");\n    ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 975, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 982, 386, true });
            // Stored markup between the two mtype checks; like every WriteUTF8ResourceString call
            // here, it relies on SetStringResourcePointer having run in FrameworkInitialize.
            this.WriteUTF8ResourceString(@__w, 46763, 386, true);
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 1368, 40, false });

            // The exact inverse of the earlier mtype test: outside mtype=windows the button label
            // also shows the selection count, e.g. "Add (3)" when selectedrows has three entries.
            if ((Request[@"mtype"] != @"windows"))
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 1408, 144, true });
                @__w.Write(" $('#DialogLoader').parent().find(\".ui-dialog-buttonset\").children().first().fin" +
                        "d(\".ui-button-text\").html(\"Add (\" + selectedrows.length + \")\"); ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 1552, 7, false });
            }

            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 1559, 4466, true });
            this.WriteUTF8ResourceString(@__w, 47149, 4466, true);
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 6025, 99, false });

            // For new=1, mtype=windows or mtype=dom, list items without the Windows class are
            // hidden once the document is ready, leaving only Windows-type entries shown.
            if ((Request[@"new"] == @"1") || (Request[@"mtype"] == @"windows") || (Request[@"mtype"] == @"dom"))
            {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 6124, 114, true });
                @__w.Write("\n        $(document).ready(function(e) {\n            $(\'.popupselect li\').not" +
                        "(\'.Windows\').hide();\n        });\n    ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 6238, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 6245, 50, true });
            // The ready handler opened here is not closed in this literal; its body continues in
            // the writes that follow.
            @__w.Write("\n\n    \n    $(document).ready(function() {\n        ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 6295, 31, false });
            // Extra handler script only for new=1; the same key is tested again below ahead of
            // mtype=windows.
            if (Request[@"new"] == @"1") {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 6326, 1020, true });
                this.WriteUTF8ResourceString(@__w, 51615, 1020, true);
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 7346, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 7353, 495, true });
            this.WriteUTF8ResourceString(@__w, 52635, 495, true);
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 7848, 42, false });
            // If both new=1 and mtype=windows are present, only the new=1 block is written,
            // because the mtype test sits in the else branch.
            if (Request[@"new"] == @"1") {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 7890, 324, true });
                this.WriteUTF8ResourceString(@__w, 53130, 324, true);
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 8214, 65, false });
            } else if (Request[@"mtype"] == @"windows") {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 8279, 256, true });
                this.WriteUTF8ResourceString(@__w, 53454, 256, true);
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 8535, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 8542, 660, true });
            this.WriteUTF8ResourceString(@__w, 53710, 660, true);
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9202, 26, false });
            // Each image URL in the style block is PathPrefix() output followed by a relative
            // images/ path; the surrounding literals open url(" and continue with the path, so the
            // writes must stay adjacent and in this order.
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9228, 132, true });
            @__w.Write("images/Windows16.png\") no-repeat;   }\n      .selected.Windows {\n          color: HighlightText;         \n          background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9360, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9386, 87, true });
            // Each credential type (Windows, SNMP, VMware, SSH) gets a list-item icon rule and a
            // highlighted selected variant; list items get their class from
            // GetType(row["Credtype"]) below, so a class name with no rule here gets no icon.
            @__w.Write("images/Windows16.png\") no-repeat Highlight;\n      }\n      li.SNMP {   background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9473, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9499, 126, true });
            @__w.Write("images/SNMP16.png\") no-repeat;   }\n      .selected.SNMP {\n          color: HighlightText;         \n          background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9625, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9651, 86, true });
            @__w.Write("images/SNMP16.png\") no-repeat Highlight;\n      }\n      li.VMware {   background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9737, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9763, 130, true });
            @__w.Write("images/VMware16.png\") no-repeat;   }\n      .selected.VMware {\n          color: HighlightText;         \n          background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9893, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 9919, 85, true });
            @__w.Write("images/VMware16.png\") no-repeat Highlight;\n      }\n      li.SSH {   background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 10004, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 10030, 124, true });
            @__w.Write("images/SSH16.png\") no-repeat;   }\n      .selected.SSH {\n          color: HighlightText;         \n          background: url(\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 10154, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 10180, 1030, true });
            this.WriteUTF8ResourceString(@__w, 54370, 1030, true);
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11210, 58, false });
            // The .ipv4 width rule is written unless type is exactly "iprange"; a missing type
            // also gets it, because null differs from "iprange".
            if (Request[@"type"] != "iprange") {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11268, 76, true });
                @__w.Write(" \n          .ipv4 \n          {\n            width: 125px;   \n          }\n    " +
                        "");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11344, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 11351, 51, true });
            // Opens the loader div, which stays open through the form and the list and is closed
            // by the last write of this method.
            @__w.Write("\n</style>\n  <div id=\"loader\" style=\"margin:4px\">\n  ");
            __PageInspector_EndRenderTracing(new object[] { @__w });

            // Renders the form built in __BuildControlTree, the page's first child, which runs
            // __RenderForm1 here; tracing is ended just before so the form's own segments stand
            // alone.
            parameterContainer.Controls[0].RenderControl(@__w);

            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13626, 168, true });
            @__w.Write("\n  \n<div style=\"margin-top:4px;margin-bottom:4px;border-top:1px solid #999;width:1" +
                    "00%;\"></div>\n      <div id=\"popupcont\" >\n          <ul class=\"popupselect\">" +
                    "\n          ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13794, 54, false });

            // One li per Result row: the id comes from CredID, the class from GetType(Credtype)
            // and the visible text from the HTML-encoded Credname.
            foreach (DataRow row in Result.Rows) {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13848, 24, true });
                @__w.Write("\n               <li id=\"");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13872, 18, false });
                @__w.Write( row["CredID"]);
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13890, 9, true });
                @__w.Write("\" class=\"");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13899, 28, false });
                // This GetType takes the Credtype value and is the inherited one-argument method,
                // not Object.GetType; its result becomes the li class matched by the style rules
                // above.
                @__w.Write( GetType(row["Credtype"]));
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13927, 67, true });
                @__w.Write("\" style=\"padding-bottom:2px;padding-top:2px; height: 100%;\" ><span>");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 13994, 20, false });
                @__w.Write( HttpUtility.HtmlEncode(row["Credname"]));
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14014, 23, true });
                @__w.Write("</span></li>\n          ");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14037, 7, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14044, 52, true });
            @__w.Write("\n          </ul>\n        <div id=\"nocredentialsyet\" ");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14096, 33, false });
            // The empty-state div is hidden whenever Result has rows; with zero rows the style
            // attribute is left out and the "No Credentials available" message and add link show.
            if (Result.Rows.Count != 0) {
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14129, 22, true });
                @__w.Write("style=\"display: none;\"");
                __PageInspector_EndRenderTracing(new object[] { @__w });
                __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14151, 6, false });
            }
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14157, 97, true });
            @__w.Write(">\n            <p>No Credentials available. Please add a new credential.</p>\n     " +
                    "       <a href=\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14254, 25, false });
            // The add link points to credentialsactions.aspx with action=addcred and passes the
            // current type and id on as "to" and "toid", each HTML-encoded; missing values leave
            // those parameters empty.
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14279, 63, true });
            @__w.Write("Scanning/Credentials/credentialsactions.aspx?action=addcred&to=");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14342, 21, false });
            @__w.Write( System.Web.HttpUtility.HtmlEncode(Request["type"]));
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14363, 6, true });
            @__w.Write("&toid=");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14369, 19, false });
            @__w.Write( System.Web.HttpUtility.HtmlEncode(Request["id"]));
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14388, 36, true });
            @__w.Write("\" class=\"btn loadnewcred\"><img src=\"");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14424, 26, false });
            @__w.Write(
            LS.General.PathPrefix()
            );
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14450, 131, true });
            // Closes, in order, the empty-state div, popupcont and the loader div opened before
            // the form.
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add new credential</a>\n        </div>\n      </div>\n  </div>\n");
            __PageInspector_EndRenderTracing(new object[] { @__w });
            __PageInspector_BeginRenderTracing(new object[] { @__w, "/Scanning/Credentials/SelectCredential.aspx", 14581, 6, false });
        }
        __PageInspector_EndRenderTracing(new object[] { @__w });

    }
    
    /// <summary>
    /// Runs before the page lifecycle events. It points this instance at the shared string
    /// resource, which must happen before any WriteUTF8ResourceString call, then builds the control
    /// tree and attaches the file dependencies. It also turns on request validation, so later reads
    /// of the request collections are validated.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.SetStringResourcePointer(global::ASP.scanning_credentials_selectcredential_aspx.@__stringResource, 0);
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(global::ASP.scanning_credentials_selectcredential_aspx.@__fileDependencies);
        this.Request.ValidateInput();
    }
    
    /// <summary>
    /// Returns a fixed value identifying this page type, the same for every instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetTypeHashCode() {
        return -1104244642;
    }
    
    /// <summary>
    /// IHttpHandler entry point; hands the request straight to the base page, whose processing
    /// drives FrameworkInitialize and the render delegates above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override void ProcessRequest(global::System.Web.HttpContext context) {
        base.ProcessRequest(context);
    }
}

}

#pragma warning restore 1591
