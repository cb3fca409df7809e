/*
 * Serves a page that lists the comments stored for one asset, highest comment id first, inside the
 * asset.master layout. The constructor fills shared static state once. FrameworkInitialize
 * attaches the string resource, the master page and a content template for the "assetdetail"
 * placeholder, and at render time that placeholder writes its HTML through __RenderContent2. That
 * method runs a role check, parses AssetID, queries tblAssetComments and writes a script that sets
 * commentCount, then the table header and one row per comment. Add, edit and delete links and
 * their matching columns appear only for users in the ReadWriteEnabled role.
 */
namespace ASP {
    
    #line 1 "c:\inetpub\lansweeper\AssetComments.aspx"
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "11.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class assetcomments_aspx : System.Web.UI.Page, System.Web.SessionState.IReadOnlySessionState, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        #line default
        #line hidden
        
        /// <summary>
        /// While false, the next constructed instance fills __stringResource and __fileDependencies
        /// and then sets this flag, so later instances reuse those two shared objects.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared by all instances; FrameworkInitialize passes it to SetStringResourcePointer, and
        /// WriteUTF8ResourceString later reads fixed markup from it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Filled once from the five paths below and added to each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public assetcomments_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/AssetComments.aspx";
            if ((ASP.assetcomments_aspx.@__initialized == false)) {
                ASP.assetcomments_aspx.@__stringResource = this.ReadStringResource();
                // Five entries: the page itself, asset.master and main.master, and the .cs file of
                // each master page.
                dependencies = new string[5];
                dependencies[0] = "~/AssetComments.aspx";
                dependencies[1] = "~/asset.master";
                dependencies[2] = "~/asset.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                ASP.assetcomments_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.assetcomments_aspx.@__initialized = true;
            }
            // Set outside the one-time block because it is applied to the Server object of the
            // current context each time an instance is constructed.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Casts the context profile to DefaultProfile; a profile of any other type throws
        /// InvalidCastException when this property is read.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false stops handlers named like Page_Load from being wired up automatically;
        /// this page's output comes from the render delegate instead.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        #pragma warning disable 1998
        
        #line 377 "c:\inetpub\lansweeper\AssetComments.aspx"
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl) {
            
            #line 824 "c:\inetpub\lansweeper\AssetComments.aspx"
            // Replaces normal child rendering of the placeholder control with __RenderContent2, so
            // the role check, the parse and the database query in that method all run during the
            // render phase, not during Load.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
            
        }
        
        #pragma warning restore 1998
        
        #pragma warning disable 1998
        
        #line 924 "c:\inetpub\lansweeper\AssetComments.aspx"
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 370 "c:\inetpub\lansweeper\AssetComments.aspx"
            @__w.Write("\n");
            
            #line default
            #line hidden
            
            #line 371 "c:\inetpub\lansweeper\AssetComments.aspx"  
            // Called before AssetID is parsed and before the database is queried, so those steps
            // are reached only once this call returns.
            LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ReadOnlyEnabled);
            
            #line default
            #line hidden
            
            #line 371 "c:\inetpub\lansweeper\AssetComments.aspx"
            // int.Parse throws ArgumentNullException when AssetID is missing, and FormatException
            // or OverflowException for other text, so such a request stops here before the query;
            // the parsed value feeds only the add link.
            int assetId = int.Parse(Request["AssetID"]);
            
            #line default
            #line hidden
            
            // The raw request string, not assetId, is bound as @assetid, and ordering by commentid
            // desc puts the highest id first; Rows.Count below is read with no null check on dt.
            System.Data.DataTable dt = LS.DB.ExecuteDataset("select * from tblAssetComments where assetid=@assetid order by commentid desc", true, LS.DB.NewDBParameter("@assetid", Request["AssetID"]));
            
            #line default
            #line hidden
            
            #line 677 "c:\inetpub\lansweeper\AssetComments.aspx"
            // Opens a script block whose commentCount variable gets the row count written next:
            // three comments give commentCount = 3, and none give 0.
            @__w.Write("\n <script type=\"text/javascript\">\n     var commentCount; \n     $(document).ready(function ()  {" +
                    "\n         commentCount = ");
            
            #line default
            #line hidden
            
            #line 797 "c:\inetpub\lansweeper\AssetComments.aspx"
            @__w.Write(dt.Rows.Count);
            
            #line default
            #line hidden
            
            #line 822 "c:\inetpub\lansweeper\AssetComments.aspx"
            // Writes a fixed stretch of markup from the page's string resource by offset and
            // length, which only works because SetStringResourcePointer ran in
            // FrameworkInitialize.
            this.WriteUTF8ResourceString(@__w, 100882, 3092, true);
            
            #line default
            #line hidden
            
            #line 3914 "c:\inetpub\lansweeper\AssetComments.aspx"
            // The add link and the two header cells below share this role test; the header cells
            // line up with the edit and delete cells that the row loop writes under the same test,
            // so all of these checks must change together.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.ReadWriteEnabled)) {
                
                #line default
                #line hidden
                
                #line 3978 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("\n    <div style=\"margin:6px;\">\n        <a class=\"btn\" id=\"addComment\" href=\"AssetActions." +
                        "aspx?action=addcomment&assetId=");
                
                #line default
                #line hidden
                
                #line 4098 "c:\inetpub\lansweeper\AssetComments.aspx"
                // HtmlEncode of the parsed integer gives only digits and an optional minus sign,
                // so the add link's query string carries a plain number.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(assetId));
                
                #line default
                #line hidden
                
                #line 4112 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("\" title=\"Add comment\"><img src=\"");
                
                #line default
                #line hidden
                
                #line 4144 "c:\inetpub\lansweeper\AssetComments.aspx"
                // PathPrefix is written in front of every image path on the page, so each images/
                // path starts from the same prefix.
                @__w.Write(LS.General.PathPrefix());
                
                #line default
                #line hidden
                
                #line 4169 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("images/comment.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> Add comment</a>\n " +
                        "   </div>\n");
                
                #line default
                #line hidden
                
                #line 4260 "c:\inetpub\lansweeper\AssetComments.aspx"
            }
            
            #line default
            #line hidden
            
            #line 4265 "c:\inetpub\lansweeper\AssetComments.aspx"
            // A second fixed stretch of resource markup, written between the add link and the
            // header cells.
            this.WriteUTF8ResourceString(@__w, 103974, 354, true);
            
            #line default
            #line hidden
            
            #line 4619 "c:\inetpub\lansweeper\AssetComments.aspx"
            // Writes two empty header cells, one over the edit column and one over the delete
            // column.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.ReadWriteEnabled)) {
                
                #line default
                #line hidden
                
                #line 4683 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("    \n    <td class=\"tblcell\" style=\"white-space: nowrap\">&nbsp;</td>\n    <td " +
                        "class=\"tblcell\" style=\"white-space: nowrap\">&nbsp;</td>\n  ");
                
                #line default
                #line hidden
                
                #line 4818 "c:\inetpub\lansweeper\AssetComments.aspx"
            }
            
            #line default
            #line hidden
            
            #line 4823 "c:\inetpub\lansweeper\AssetComments.aspx"
            // The last header cell is 100% wide and closes the header row; each data row ends with
            // a matching filler cell.
            @__w.Write("  \n   <td align=\"right\" valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n " +
                    " </tr>\n  ");
            
            #line default
            #line hidden
            
            #line 4914 "c:\inetpub\lansweeper\AssetComments.aspx"
            // count numbers rows from 1, so the even test below shades the 2nd, 4th and 6th rows:
            // with three comments only the middle row gets class="ne".
            int count = 1;
            
            #line default
            #line hidden
            
            #line 4916 "c:\inetpub\lansweeper\AssetComments.aspx"
             // Rows are visited in query order, so the comment with the highest commentid is
             // written first.
             foreach (System.Data.DataRow r in dt.Rows) {
                
                #line default
                #line hidden
                
                #line 4980 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("\n  <tr valign=\"top\" ");
                
                #line default
                #line hidden
                
                #line 5000 "c:\inetpub\lansweeper\AssetComments.aspx"
                // Odd rows get no class attribute at all; only even rows get class="ne".
                if (count % 2 == 0) {
                    
                    #line default
                    #line hidden
                    
                    #line 5025 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write("class=\"ne\"");
                    
                    #line default
                    #line hidden
                    
                    #line 5035 "c:\inetpub\lansweeper\AssetComments.aspx"
                }
                
                #line default
                #line hidden
                
                #line 5040 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write(">\n    <td align=\"center\" class=\"stippel\"><img src=\"");
                
                #line default
                #line hidden
                
                #line 5091 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write(LS.General.PathPrefix());
                
                #line default
                #line hidden
                
                #line 5116 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("images/comment.png\" width=\"16\" height=\"16\" /></td>\n    <td class=\"lef\" style=\"" +
                        "white-space: nowrap\">");
                
                #line default
                #line hidden
                
                #line 5215 "c:\inetpub\lansweeper\AssetComments.aspx"
                // The cast needs Added to hold a DateTime, so a DBNull value throws
                // InvalidCastException; the format comes from the current user's DateFormatTime.
                @__w.Write(((System.DateTime)(r["Added"])).ToString(LS.User.Current().DateFormatTime));
                
                #line default
                #line hidden
                
                #line 5289 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("</td>\n    <td class=\"lef\"><div>");
                
                #line default
                #line hidden
                
                #line 5320 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write(LS.General.FixMessage(System.Web.HttpUtility.HtmlEncode(r["Comment"].ToString())));
                
                #line default
                #line hidden
                
                #line 5397 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("</div></td>\n    <td class=\"lef\" style=\"white-space: nowrap\">");
                
                #line default
                #line hidden
                
                #line 5457 "c:\inetpub\lansweeper\AssetComments.aspx"
                // HtmlEncode(object) encodes the value's string form, so a DBNull AddedBy is
                // written as an empty string.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(r["AddedBy"]));
                
                #line default
                #line hidden
                
                #line 5479 "c:\inetpub\lansweeper\AssetComments.aspx"
                @__w.Write("</td>\n");
                
                #line default
                #line hidden
                
                #line 5485 "c:\inetpub\lansweeper\AssetComments.aspx"
                 // The role is looked up again for every row; the cells written here must stay
                 // matched with the header cells written above the loop.
                 if (LS.User.Current().IsInRole(LS.Enums.Permission.ReadWriteEnabled)) {
                    
                    #line default
                    #line hidden
                    
                    #line 5547 "c:\inetpub\lansweeper\AssetComments.aspx"
                    // The edit and delete links both point at AssetActions.aspx and differ only in
                    // the action value, editcomment or delcomment, and in their class, editrow or
                    // deleterow.
                    @__w.Write("    \n    <td class=\"lef\" style=\"white-space: nowrap\"><a href=\"AssetActions.a" +
                            "spx?action=editcomment&commentId=");
                    
                    #line default
                    #line hidden
                    
                    #line 5656 "c:\inetpub\lansweeper\AssetComments.aspx"
                    // CommentID goes into the query string of the edit link; the delete link
                    // below uses the same id.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(r["CommentID"]));
                    
                    #line default
                    #line hidden
                    
                    #line 5681 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write("\" class=\"editrow\"><img src=\"");
                    
                    #line default
                    #line hidden
                    
                    #line 5709 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write(LS.General.PathPrefix());
                    
                    #line default
                    #line hidden
                    
                    #line 5734 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write("images/edit.png\" width=\"16\" height=\"16\" title=\"Edit comment\" /></a></td>\n " +
                            "   <td class=\"lef\" style=\"white-space: nowrap\"><a href=\"AssetActions.aspx?ac" +
                            "tion=delcomment&commentId=");
                    
                    #line default
                    #line hidden
                    
                    #line 5910 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(r["CommentID"]));
                    
                    #line default
                    #line hidden
                    
                    #line 5935 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write("\" class=\"deleterow\"><img src=\"");
                    
                    #line default
                    #line hidden
                    
                    #line 5965 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write(LS.General.PathPrefix());
                    
                    #line default
                    #line hidden
                    
                    #line 5990 "c:\inetpub\lansweeper\AssetComments.aspx"
                    @__w.Write("images/comment_delete.png\" width=\"16\" height=\"16\" title=\"Delete comment\" /><" +
                            "/a></td>\n   ");
                    
                    #line default
                    #line hidden
                    
                    #line 6078 "c:\inetpub\lansweeper\AssetComments.aspx"
                }
                
                #line default
                #line hidden
                
                #line 6083 "c:\inetpub\lansweeper\AssetComments.aspx"
                // Filler cell under the 100% wide header cell; it is written for every row
                // whatever the user's role.
                @__w.Write(" <td class=\"lef\">&nbsp;</td>\n  </tr>\n  ");
                
                #line default
                #line hidden
                
                #line 6122 "c:\inetpub\lansweeper\AssetComments.aspx"
                // Incremented after the row is written, so the next row's even test flips: row 1
                // unshaded, row 2 shaded, row 3 unshaded.
                count++;
                
                #line default
                #line hidden
                
                #line 6130 "c:\inetpub\lansweeper\AssetComments.aspx"
             }
            
            #line default
            #line hidden
            
            #line 6144 "c:\inetpub\lansweeper\AssetComments.aspx"
            // Closes the table after the last row; with no comments only the header row comes
            // before it.
            @__w.Write("\n</table>\n");
            
            #line default
            #line hidden
        }
        
        #line default
        #pragma warning restore 1998
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(assetcomments_aspx @__ctrl) {
            
            #line 368 "c:\inetpub\lansweeper\AssetComments.aspx"
            // asset.master supplies the surrounding layout; this page contributes only the
            // template for its assetdetail placeholder.
            @__ctrl.MasterPageFile = "~/asset.master";
            
            #line default
            #line hidden
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Registers __BuildControlContent2 as the template for the master page's assetdetail
            // placeholder; that template only attaches the render delegate.
            this.AddContentTemplate("assetdetail", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            #line 1839 "c:\inetpub\lansweeper\AssetComments.aspx"
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Order matters: the resource pointer must be set before any WriteUTF8ResourceString
            // call during rendering, and the tree build that sets MasterPageFile runs here, ahead
            // of PreInit, where a master page can still be assigned.
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.assetcomments_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.assetcomments_aspx.@__fileDependencies);
            // Turns on request validation for the Request collections, so the check applies when
            // AssetID is read later during rendering.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a constant, the same for every instance and every request.
            return -892091304;
        }
        
        #line 365 "c:\inetpub\lansweeper\AssetComments.aspx"
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            #line 365 "c:\inetpub\lansweeper\AssetComments.aspx"
            // Hands the request to the base Page handler, which runs the page lifecycle, including
            // FrameworkInitialize and, while rendering, the delegate set in
            // __BuildControlContent2.
            base.ProcessRequest(context);
        }
    }
}
