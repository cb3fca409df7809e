/*
 * Renders the scanning credentials page as two content sections of a master page, writing HTML,
 * CSS and script text straight to the response writer rather than building server controls. The
 * first construction loads the page's string resource and file dependency list into static fields,
 * and FrameworkInitialize hands these to each instance before rendering starts. The head section
 * writes the credential IDs into script and hides the password-hash column unless hasherror is
 * set. The main section writes three tables. The first holds the fixed global credentials from
 * Globalcredentials. The second holds stored credentials from Credentials. The third holds
 * credential mappings from CredentialMappings, with rows grouped by consecutive mapping and type.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// scanning_credentials_default_aspx — это класс, доступный только для чтения, который
    ///представляет объект ASP.scanning_credentials_default_aspx в коде ASP.NET.  Этот класс
    ///кэшируется и используется повторно.
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class scanning_credentials_default_aspx : global::scanning_Credentials_Default, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time setup in the constructor; once true, later instances reuse the two
        /// static fields below instead of rereading them.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource, read once and shared by every instance; each instance
        /// points to it in FrameworkInitialize so that WriteUTF8ResourceString calls can read from
        /// it.
        /// </summary>
        static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the files this page depends on, built once and attached to every
        /// instance in FrameworkInitialize.
        /// </summary>
        static object @__fileDependencies;
        
        /// <summary>
        /// scanning_credentials_default_aspx — это конструктор, который следит за тем, чтобы
        ///файлы, из которых получены данные ASP.NET, были связаны с кэшированием API ASP.NET.  Это
        ///гарантирует, что средства для кэширования отслеживают версии исходного кода, что позволяет
        ///автоматически обновлять кэшированные результаты при внесении изменений в код.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public scanning_credentials_default_aspx() {
            // Set on every instance, not only the first, because it is per-object state rather
            // than shared static state.
            this.AppRelativeVirtualPath = "~/Scanning/Credentials/Default.aspx";
            // Only the first instance reaches this block; it reads the string resource and builds
            // the dependency list, then sets the flag so later constructions skip both steps.
            if ((ASP.scanning_credentials_default_aspx.@__initialized == false)) {
                ASP.scanning_credentials_default_aspx.@__stringResource = this.ReadStringResource();
                // Lists the page itself, both master pages and their code files; the array size of
                // 6 must match the number of entries assigned below.
                string[] dependencies;
                dependencies = new string[6];
                dependencies[0] = "~/Scanning/Credentials/Default.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Scanning/Scanning.master";
                dependencies[4] = "~/Scanning/Scanning.master.cs";
                dependencies[5] = "~/Scanning/Credentials/Default.aspx.cs";
                ASP.scanning_credentials_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.scanning_credentials_default_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 is about 347 days (30000000 / 86400 ≈
            // 347.2); it is set per instance on every construction.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Attaches the head-section renderer to the content control ASP.NET creates for the
        /// HeadContent placeholder; registered in __BuildControlTree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlHeadContent(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the head section in a fixed order: no-cache headers, a script block carrying
        /// credential IDs, a series of resource blocks separated by the path prefix, then CSS that
        /// depends on hasherror.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n");
            
                Response.CacheControl="no-cache";
                Response.AddHeader("Pragma", "no-cache");
                Response.Expires=-1;

            // WriteUTF8ResourceString copies a slice of the shared string resource, given by
            // offset and length, so it depends on SetStringResourcePointer having run in
            // FrameworkInitialize.
            WriteUTF8ResourceString(__w, 14458, 266, true);
            // Each CredID from tsysIPRangeCredentials is written with a leading comma and
            // unencoded; with IDs 3 and 8 this writes ",3,8", and the literal that follows closes
            // the list with "];".
            foreach (System.Data.DataRow row in tsysIPRangeCredentials.Rows){
                __w.Write(",");
                __w.Write(row["CredID"]);
            }
            // The table selector passed here is "#mapcredentials", which matches the rel attribute
            // of the Map Credential button written in the main section.
            __w.Write("];\n\n            window.table = MakeConfigtablesArray(\"#mapcredentials\", \"");
            // Each resource block below is followed by the path prefix, so the prefix lands inside
            // the static text at fixed points; reordering these pairs would misplace it.
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 14724, 1089, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 15813, 1394, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 17207, 2644, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 19851, 4918, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 24769, 824, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 25593, 1967, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 27560, 434, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 27994, 1496, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 29490, 2257, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 31747, 2227, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 33974, 3315, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 37289, 2710, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 39999, 1625, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 41624, 1402, true);
            // When hasherror is false, the password-hash column is hidden by CSS rather than left
            // out of the HTML, so its cells are still rendered in every table row.
            if (!hasherror) {
                __w.Write("\n            #CredentialsTable .credentialsTablePasswordHash {\n                display: none;\n            }\n        ");
            }
            // Closes the style block opened in the resource text, adding alternating row shading
            // for the credentials table.
            __w.Write("\n        \n        #CredentialsTable tbody tr:nth-child(2n + 1) {\n            background: #f0f0f0 none repeat scroll 0 0;\n        }\n    </style>\n\n\n");
        }

        /// <summary>
        /// Attaches the main-section renderer to the content control for the MainContent
        /// placeholder; registered in __BuildControlTree.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlMainContent(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control2));
        }
        
        /// <summary>
        /// Writes the hash-status icon. Only the exact string "0" gives the online icon; any other
        /// value, including "" from a DBNull checkhash, gives the bug icon with the mismatch
        /// tooltip.
        /// </summary>
        private void WriteHashCell(System.Web.UI.HtmlTextWriter @__w, string checkhash) {
            if(checkhash == "0"){
                __w.Write("<img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/online.png\" style=\"margin: 0 auto;\"/>");
            }
            else{
                __w.Write("<img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/bugsmall.gif\" style=\"margin: 0 auto;\" title=\"Credential and website hashes don't match.\"/>");
            }
        }
        
        /// <summary>
        /// Writes the main section in order: header bar and action buttons, a row written once
        /// whatever the data, one row per recognised global credential, one row per stored
        /// credential, the hasherror hidden field, then the mapping table with one row per group
        /// and a final dummy row.
        /// </summary>
        private void @__Render__control2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Header bar with an online help link that opens in a new window; the same link is
            // repeated in the mapping header further down.
            __w.Write("\n    <div class=\"configbartop\"> Credentials <a href=\"http://www.docs.example/kb/1" +
                    "08/creating-and-mapping-scanning-credentials.html\" class=\"onlinehelp\" target=\"_b" +
                    "lank\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/linkext.png\" width=\"15\" height=\"10\" style=\"padding-right:2px;\"/>Online Help</a></d" +
                    "iv>\n\n    <a href=\"");
            __w.Write(LS.General.PathPrefix());
            // The rel attribute names CredentialsTable, the table that the Add new Credential
            // button is tied to.
            __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=addcred"" rel=""CredentialsTable"" title=""Add new Credential"" class=""btn addcred"" ><img src=""");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add new Credential" +
                    "</a>            \n    <a class=\"btn\" title=\"Import Credentials\" href=\"#\" id=\"imp" +
                    "ortBtn\" style=\"margin-left: 5px\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/import.png\" style=\"width: 13px\"/><span>&nbsp;Import</span></a>\n    &nbsp;&n" +
                    "bsp;<a href=\"");
            __w.Write(LS.General.PathPrefix());
            // Links to a spreadsheet template served from the templates folder; the space in the
            // file name is written as is.
            __w.Write("templates/Credential Import.xlsx\" target=\"_blank\"><img alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 43026, 720, true);
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 43746, 416, true);
            __w.Write(LS.General.PathPrefix());
            // This row and its edit and delete links are written once regardless of data, before
            // any global or stored credential rows.
            __w.Write("images/online.png\" style=\"margin: 0 auto;\"/></td>\n                    <td style=\"text-align: center;\" class=\"lock\"><a class=\"editcred\" title=\"Edit credential\" href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Scanning/Credentials/credentialsactions.aspx?action=editcred\"><img src=\"../../images/edit.png\" /></a></td>\n                    <td style=\"text-align: center;\" class=\"lock\"><a class=\"table-action-deletelink\" href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Scanning/Credentials/credentialsactions.aspx?action=delcred\" title=\"Delete credential\"><img src=\"../../images/delete16.png\" /></a></td>\n            </tr>\n            ");
            
             // Only rows whose Credname exactly matches one of four names write anything; the
             // comparison is ordinal and case-sensitive, other names are skipped, and duplicate
             // names write duplicate rows.
             foreach (System.Data.DataRow GlobalcredentialsRow in Globalcredentials.Rows){

                if(GlobalcredentialsRow["Credname"].ToString() == "Global Windows"){
                    __w.Write("\n            <tr class=\"gbcreduneven ");
                    // An empty Username, which is also what a DBNull value gives through ToString,
                    // adds problemrow to the row's classes.
                    if(GlobalcredentialsRow["Username"].ToString() == ""){
                        __w.Write(" problemrow");
                    }
                    __w.Write("\">\n                <td class=\"credentialType lock\" title=\"Windows\">Windows</td>\n     " +
                            "           <td width=\"120\" class=\"lock\">Windows</td>\n  \t            <td width=\"120" +
                            "\" class=\"lock\">Global Windows</td>\n                <td class=\"login lock\">");
                    // The raw username string is passed to CheckLoginAssigned, and its result is
                    // written unencoded.
                    __w.Write(CheckLoginAssigned(GlobalcredentialsRow["Username"].ToString()));
                    __w.Write("</td>\n                <td width=\"80\" style=\"text-align: center\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/online.png\" style=\"margin: 0 auto;\"/></td>\n                <td style=\"text-align" +
                            ": center\" class=\"lock credentialsTablePasswordHash\">");
                    WriteHashCell(__w, GlobalcredentialsRow["checkhash"].ToString());
                    // The Windows row ends with an empty cell, so unlike the SSH and VMware rows
                    // it has no clear link.
                    __w.Write("</td>\n                <td style=\"text-align: center;\"><a title=\"Edit Global Window" +
                            "s Credentials\" class=\"editGlobalCred\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=editglobal&id=windows""><img alt=""edit"" src=""../../images/edit.png"" /></a></td>
                <td></td>
                </tr>
            ");
                }

                if(GlobalcredentialsRow["Credname"].ToString() == "Global SNMP"){
                    // The SNMP row's opening markup, cells and problem check all come from the
                    // resource block, so only the status icon, hash cell and edit link are written
                    // here.
                    WriteUTF8ResourceString(__w, 44162, 358, true);
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/online.png\" style=\"margin: 0 auto;\"/></td>\n                <td style=\"text-align" +
                            ": center\" class=\"lock credentialsTablePasswordHash\">");
                    WriteHashCell(__w, GlobalcredentialsRow["checkhash"].ToString());
                    __w.Write("</td>\n                <td style=\"text-align: center;\"><a title=\"Edit Global SNMP Cr" +
                            "edentials\" class=\"editGlobalCred\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=editglobal&id=SNMP""><img alt=""edit"" src=""../../images/edit.png"" /></a></td>
                <td></td>
                </tr>
            ");
                }

                // The SSH row has the same layout as the Windows row but adds a clear link whose
                // action is clearsshcred.
                if(GlobalcredentialsRow["Credname"].ToString() == "Global SSH"){
                    __w.Write("\n                <tr class=\"gbcreduneven ");
                    if(GlobalcredentialsRow["Username"].ToString() == ""){
                        __w.Write(" problemrow");
                    }
                    __w.Write("\">\n                <td class=\"credentialType  lock\" title=\"SSH\">SSH</td>\n         " +
                            "       <td width=\"120\" class=\"lock\">SSH</td>\n                <td width=\"120\" cl" +
                            "ass=\"lock\">Global SSH</td>\n                <td class=\"login lock\">");
                    __w.Write(CheckLoginAssigned(GlobalcredentialsRow["Username"].ToString()));
                    __w.Write("</td>\n                <td width=\"80\" style=\"text-align: center\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/online.png\" style=\"margin: 0 auto;\"/></td>\n                <td style=\"text-align" +
                            ": center\" class=\"lock credentialsTablePasswordHash\">");
                    WriteHashCell(__w, GlobalcredentialsRow["checkhash"].ToString());
                    __w.Write("</td>\n                <td style=\"text-align: center;\"><a title=\"Edit Global SSH Cr" +
                            "edentials\" class=\"editGlobalCred\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=editglobal&id=SSH""><img alt=""edit"" src=""../../images/edit.png"" /></a></td>
                <td><a class=""clearglob"" title=""Clear credential"" href=""");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("Scanning/Credentials/credentialsactions.aspx?action=clearsshcred\"><img src=\"../../im" +
                            "ages/delete16.png\" /></a></td>\n                </tr>\n              ");
                }

                // The VMware row uses the gbcredeven class, while the Windows and SSH rows use
                // gbcreduneven; its clear link uses the action clearvmwarecred.
                if(GlobalcredentialsRow["Credname"].ToString() == "Global VMWare"){
                    __w.Write("\n                <tr class=\"gbcredeven ");
                    if(GlobalcredentialsRow["Username"].ToString() == ""){
                        __w.Write(" problemrow");
                    }
                    __w.Write("\">\n                <td  class=\"credentialType lock\" title=\"VMware\">VMware</td>\n " +
                            "               <td width=\"120\" class=\"lock\">VMware</td>\n                <td wid" +
                            "th=\"120\" class=\"lock\">Global VMware</td>\n                <td class=\"login lock\">");
                    __w.Write(CheckLoginAssigned(GlobalcredentialsRow["Username"].ToString()));
                    __w.Write("</td>\n                <td width=\"80\" style=\"text-align: center\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/online.png\" style=\"margin: 0 auto;\"/></td>\n                <td style=\"text-align" +
                            ": center\" class=\"lock credentialsTablePasswordHash\">");
                    WriteHashCell(__w, GlobalcredentialsRow["checkhash"].ToString());
                    __w.Write("</td>\n                <td style=\"text-align: center;\"><a title=\"Edit Global VMware" +
                            " Credentials\" class=\"editGlobalCred\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=editglobal&id=VMware""><img alt=""edit"" src=""../../images/edit.png"" /></a></td>
                <td><a class=""clearglob"" title=""Clear credential"" href=""");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("Scanning/Credentials/credentialsactions.aspx?action=clearvmwarecred\"><img src=\"../../" +
                            "images/delete16.png\" /></a></td>\n            </tr>   \n            ");
                }
            }
            
             // One row per stored credential, with the row id set to the raw CredID; the edit and
             // delete links carry no ID, so they rely on this row id to identify the credential.
             foreach (System.Data.DataRow Credentialsrow in Credentials.Rows){
                __w.Write("\n  \n                <tr id=\"");
                __w.Write(Credentialsrow["CredID"]);
                __w.Write("\">\n  \t                    <td><img src=\"../../images/");
                // GetType is called again for each use, up to three times per row; any type text
                // containing "SNMP" maps to the single icon SNMP16.png, and other types use their
                // text as the file name.
                __w.Write(GetType(Credentialsrow["Credtype"],Credentialsrow["Flags"].ToString()).IndexOf("SNMP")>-1 ? "SNMP" : GetType(Credentialsrow["Credtype"],Credentialsrow["Flags"].ToString()));
                __w.Write("16.png\" /></td>\n                        <td width=\"120\" class=\"lock\">");
                // Type, name and username are HTML-encoded in the visible cells, while the icon
                // file name above and the row id are not.
                __w.Write(HttpUtility.HtmlEncode(GetType(Credentialsrow["Credtype"],Credentialsrow["Flags"].ToString())));
                __w.Write("</td>\n                        <td width=\"120\" class=\"lock\">");
                __w.Write(HttpUtility.HtmlEncode(Credentialsrow["Credname"]));
                __w.Write("</td>\n                        <td width=\"120\" class=\"lock\">");
                __w.Write(HttpUtility.HtmlEncode(Credentialsrow["Username"]));
                __w.Write(@"</td>
                        <td width=""80"" style=""text-align: center"" class=""lock"">
                            ");
                // The cast requires CredID to hold a boxed int; any other stored type, including
                // DBNull, throws InvalidCastException and stops rendering.
                if(InUse((int)Credentialsrow["CredID"])){
                    __w.Write("\n                            <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(@"images/online.png"" style=""margin: 0 auto;""/>
                            ");
                }
                else{
                    __w.Write(@"
                                    <span class=""rred"">Not mapped</span>
                            ");
                }
                __w.Write(@"
               
                        </td>
                        <td style=""text-align: center"" class=""lock credentialsTablePasswordHash"">");
                // Reuses the same hash rule as the global rows, so a stored credential with a
                // non-"0" checkhash also shows the bug icon.
                WriteHashCell(__w, Credentialsrow["checkhash"].ToString());
                __w.Write("</td>\n                        <td style=\"text-align: center;\"><a class=\"editcred\"" +
                        " title=\"Edit credential\" href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=editcred""><img src=""../../images/edit.png"" /></a></td>
                        <td style=""text-align: center;""><a class=""table-action-deletelink"" href=""");
                __w.Write(LS.General.PathPrefix());
                __w.Write(@"Scanning/Credentials/credentialsactions.aspx?action=delcred"" title=""Delete credential""><img src=""../../images/delete16.png"" /></a></td>
                </tr>
           ");
            }
            // The hidden field mirrors hasherror as "1" or "0", so client script can read the same
            // flag that decides whether the hash column is hidden by CSS.
            __w.Write("\n        </tbody>\n    </table>\n    <input id=\"hasherror\" type=\"hidden\" value=\"");
            __w.Write(hasherror ? "1" : "0");
            __w.Write("\"/>\n    <br class=\"clear\"/><br />\n\n\n<div class=\"configbar\">Credential Mapping <a href=\"http://www.docs.example/kb/108/creating-and" +
                    "-mapping-scanning-credentials.html\" class=\"onlinehelp\" target=\"_blank\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/linkext.png\" width=\"15\" height=\"10\" style=\"padding-right:2px;\"/>Online Help</a></div>\n  <div class=\"content\">\n   <a href=\"");
            __w.Write(LS.General.PathPrefix());
            // The rel attribute names mapcredentials, the same table the head script passes to
            // MakeConfigtablesArray.
            __w.Write(@"Scanning/Credentials/SelectCredential.aspx?action=select&type=mapping&new=1"" title=""Map Credential"" class=""btn addmapping"" rel=""mapcredentials""><img src=""");
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 44520, 488, true);
             
                // Collects the credentials of the current group; Item1 is CredID, Item2 is
                // Credname and Item3 is Credtype. The list is replaced after each group is
                // written.
                List<Tuple<int,string,string>> CredInfo = new List<Tuple<int,string,string>>();

                // Groups are runs of consecutive rows with equal mapping and type, so
                // CredentialMappings must arrive sorted with each group's rows adjacent; if the
                // rows of one mapping are split apart, the mapping is written as several table
                // rows.
                for (int i = 0; i < CredentialMappings.Rows.Count; i++){

                    // int.Parse throws FormatException when CredID is empty, including a DBNull
                    // value, so every mapping row needs a numeric CredID.
                    CredInfo.Add(new Tuple<int,string,string>(int.Parse(CredentialMappings.Rows[i]["CredID"].ToString()),CredentialMappings.Rows[i]["Credname"].ToString(),CredentialMappings.Rows[i]["Credtype"].ToString()));

                    // A group ends at the last row or when the next row differs in mapping or
                    // type. Example: rows (A, IP Range, 5), (A, IP Range, 7), (B, Domain, 0) write
                    // one table row for A listing credentials 5 and 7, then one for B with no list
                    // items.
                    if(i+1 >= CredentialMappings.Rows.Count || (CredentialMappings.Rows[i]["mapping"].ToString() != CredentialMappings.Rows[i+1]["mapping"].ToString() || CredentialMappings.Rows[i]["type"].ToString() != CredentialMappings.Rows[i+1]["type"].ToString())){

                        __w.Write(@"
                <tr>
                    <td valign=""top""><img src=""../../images/");
                        // The icon, item ID, type and mapping cells all come from the group's last
                        // row, row i; earlier rows of the group add only their credential tuple.
                        __w.Write(HttpUtility.HtmlEncode(CredentialMappings.Rows[i]["icon"]));
                        __w.Write(@""" width=""16"" height=""16"" /></td>
                    <td axis=""id"" class=""lock nodisplay"">");
                        __w.Write(HttpUtility.HtmlEncode(CredentialMappings.Rows[i]["itemID"]));
                        __w.Write("</td>\n                    <td valign=\"top\" class=\"lock\" axis=\"type\">");
                        __w.Write(HttpUtility.HtmlEncode(CredentialMappings.Rows[i]["type"]));
                        __w.Write("  </td>\n                    <td valign=\"top\" class=\"lock\" axis=\"DomainName\">");
                        __w.Write(HttpUtility.HtmlEncode(CredentialMappings.Rows[i]["mapping"]));
                        __w.Write(@"</td>
                    <td valign=""top"" class=""lock"" width=""240"" valign=""top"">
                        <div class=""CredentialBlock"">
                            <div class=""SortWrap"">
                                <ul ");
                        // Windows Computer mappings get a list without the SortCredentialList
                        // class, and further down they get no per-item remove links and no Global
                        // Credentials entry.
                        if(CredentialMappings.Rows[i]["type"].ToString() != "Windows Computer"){
                            __w.Write("class=\"SortCredentialList\"");
                        }
                        __w.Write(">\n                                   ");

                        // Numbers only the list items actually written, so ids run 1, 2, 3… even
                        // when entries with CredID 0 are skipped.
                        int counter = 0;

                        foreach(Tuple<int,string,string> cred in CredInfo) { 
                            // A CredID of 0 writes nothing, so a group whose rows all carry 0
                            // shows an empty list; this lets a mapping appear without any specific
                            // credential.
                            if(cred.Item1 != 0) {
                                counter+=1;

                                __w.Write("\n\n                                    <li id=\"");
                                // The li id combines position and CredID as "position_CredID"; in
                                // the example above, 5 and 7 become "1_5" and "2_7".
                                __w.Write(counter);
                                __w.Write("_");
                                __w.Write(cred.Item1);
                                __w.Write("\" title=\"drag to change scan priority\">\n                                        <img " +
                                        "width=\"10\" height=\"10\" class=\"litypeimg\" src=\"../../images/");
                                // GetType gets Credtype with empty flags, and the version suffixes
                                // are stripped so that variants of one type share a single icon
                                // file.
                                __w.Write(GetType(cred.Item3,"").Replace("(v3)","").Replace("(v1)","").Replace("(v2)","").Replace("(v1/v2)",""));
                                __w.Write(@"16.png""/>
                                        <div style=""display: inline; "" class=""liText credname");
                                __w.Write(cred.Item1);
                                __w.Write("\">");
                                __w.Write(HttpUtility.HtmlEncode(cred.Item2));
                                __w.Write("</div>\n                                        ");
                                if(CredentialMappings.Rows[i]["type"].ToString() != "Windows Computer"){
                                    __w.Write(@"
                                            <a href=""#"" class=""liDelete"" rel=""");
                                    __w.Write(cred.Item1.ToString());
                                    __w.Write(@""" title=""Remove credential""><img width=""10"" height=""10"" src=""../../images/delete16.png""/></a>
                                        ");
                                }
                                __w.Write(" \n                                    </li>\n                                    ");
                            }
                        }
                
                        // Non-Windows-Computer groups always end with a disabled Global
                        // Credentials item that cannot be dragged; its remove link has an empty
                        // rel.
                        if(CredentialMappings.Rows[i]["type"].ToString() != "Windows Computer"){
                            __w.Write(@"
                                        <li class=""ui-state-disabled""  title=""drag to change scan priority"">
                                            <img width=""10"" height=""10"" class=""litypeimg"" src=""");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write(@"images/evsuccess.png""/>
                                            <div class=""liText"">Global Credentials</div>
                                            <a href=""#"" class=""liDelete"" rel="""" title=""Remove credential""><img width=""10"" height=""10"" src=""");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write(@"images/delete16.png""/></a>
                                        </li>
                                    ");
                        }
                        WriteUTF8ResourceString(__w, 45008, 308, true);
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("Scanning/Credentials/SelectCredential.aspx?action=select&type=mapping\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/");
                        // The add button's icon is a refresh arrow for Windows Computer mappings
                        // and a plus for every other type.
                        __w.Write(CredentialMappings.Rows[i]["type"].ToString() != "Windows Computer" ? "plus"  : "arrow_refresh");
                        __w.Write(".png\" width=\"10\" height=\"10\"/>&nbsp;Credential</a>\n                    </td>\n    " +
                                "                ");
                        // IP Range mappings get an empty locked cell in place of the
                        // delete-mapping link, so they cannot be removed from this row.
                        if(CredentialMappings.Rows[i]["type"].ToString() != "IP Range"){
                            __w.Write(@"
                        <td valign=""top"" style=""text-align: center;"">
                            <a href=""#"" rel=""delMapping"" class=""table-action-deletelink""><img src=""");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write(@"images/delete16.png"" /></a>
                        </td>
                    ");
                        }else{
                            __w.Write(@"
                        <td class=""lock""></td>
                    ");
                        }
                        __w.Write(@"
                </tr> 
                ");
                        // Starts a fresh list so the next group does not repeat this group's
                        // credentials.
                        CredInfo = new List<Tuple<int,string,string>>();
                    }
                }

            // The dummy row is written once after all groups, even when CredentialMappings is
            // empty, and carries the Global Credentials item, add button and delete link with no
            // mapping data.
            __w.Write(@"
        
        <tr class=""dummy"">
            <td valign=""top"" ><img src=""");
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 45316, 598, true);
            __w.Write(LS.General.PathPrefix());
            __w.Write(@"images/evsuccess.png""/>
                            <div class=""liText"">Global Credentials</div>                  
                           <a href=""#"" class=""liDelete"" rel="""" title=""Remove credential""><img width=""10"" height=""10"" src=""");
            __w.Write(LS.General.PathPrefix());
            WriteUTF8ResourceString(__w, 45914, 304, true);
            __w.Write(LS.General.PathPrefix());
            __w.Write("Scanning/Credentials/SelectCredential.aspx?action=select&type=mapping\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/plus.png\" width=\"10\" height=\"10\"/>&nbsp;Credential</a>\n            </td>\n         " +
                    "   <td valign=\"top\" style=\"text-align: center;\"><a href=\"#\" rel=\"delMapping\" cla" +
                    "ss=\"table-action-deletelink\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/delete16.png\" /></a></td>\n\n        </tr>\n\n     </tbody>\n   </table>\n  </div>      " +
                    "\n  <br class=\"clear\"/>          \n\n");
        }
        
        /// <summary>
        /// Sets page properties before content is added: the Scanning master page, UTF-8 output,
        /// and view state and event validation turned off. It then registers the two content
        /// templates whose build methods attach the render delegates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.scanning_credentials_default_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/Scanning/Scanning.master";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is set up here, after the page properties and before the content templates
            // are added.
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlHeadContent)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlMainContent)));
            // These literal controls hold only whitespace.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n\n"));
        }
        
        /// <summary>
        /// The order matters: the control tree is built first, then the shared string resource is
        /// attached so that the render methods' WriteUTF8ResourceString calls can read it, then
        /// file dependencies are added and request input validation is turned on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            @__BuildControlTree(this);
            this.SetStringResourcePointer(ASP.scanning_credentials_default_aspx.@__stringResource, 0);
            this.AddWrappedFileDependencies(ASP.scanning_credentials_default_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a constant that does not depend on instance state.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -1578084143;
        }
        
        /// <summary>
        /// Adds nothing to the base handling; the request runs through the normal page life cycle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
