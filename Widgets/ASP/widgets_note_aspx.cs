/*
 * Renders two widget pages as HTTP handlers. The first is a note widget: a borderless multi-line
 * text box with script that calls a per-widget function once typing pauses. The second is a
 * per-domain table that counts active assets with and without operating system rows. Each page
 * loads shared static state on its first construction, and FrameworkInitialize installs that state
 * on every instance, builds the control tree and sets the render delegates. Rendering writes
 * literal chunks straight to the HtmlTextWriter. Each chunk sits between optional trace calls,
 * which do nothing when the trace helper type cannot be loaded.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Web.Profile;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Diagnostics;
using System.Reflection;


namespace ASP {
    /// <summary>
    /// Handler for ~/Widgets/note.aspx. The txtnote and WidgetForm fields and TabControlID are not
    /// declared in this class, so they come from the Controls_note base class. This class fills the
    /// two fields while building the tree and reads TabControlID while rendering.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class widgets_note_aspx : global::Controls_note, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time static setup in the constructor. Once it is true, later instances
        /// reuse __stringResource and __fileDependencies instead of reading them again.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the string resource read once by ReadStringResource. FrameworkInitialize installs
        /// it on each instance with SetStringResourcePointer, so WriteUTF8ResourceString in
        /// __Render__control1 can copy byte ranges out of it.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped file dependency list built once from the .aspx and .cs paths.
        /// FrameworkInitialize adds it to every instance.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every request instance. Only the block guarded by __initialized is shared
        /// setup; the virtual path and script timeout are set again on each construction.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public widgets_note_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Widgets/note.aspx";
            // Only the first constructor to see the flag false fills the static fields. The flag
            // is set last, after both fields hold their values.
            if ((ASP.widgets_note_aspx.@__initialized == false)) {
                ASP.widgets_note_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[2];
                dependencies[0] = "~/Widgets/note.aspx";
                // The code-behind file is listed next to the markup, so the page's dependency list
                // covers both files.
                dependencies[1] = "~/Widgets/note.aspx.cs";
                ASP.widgets_note_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.widgets_note_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 seconds is about 347 days. In practice this
            // means no request timeout for this page.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Builds the note text box, stores it in the base-class txtnote field and returns it for
        /// __BuildControlWidgetForm to add to the form.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtnote() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            // The field is assigned before configuration, so txtnote and the control tree refer to
            // the same TextBox instance.
            this.txtnote = @__ctrl;
            // The skin is applied before the explicit settings below, so TextMode, the attributes
            // and the ID override any value the skin supplies.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("spellcheck", "false");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("ows", "5");
            @__ctrl.ID = "txtnote";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "resize: none;width: 100%; height: 100%; background-color: #FFFFCC; border: none;");
            // Reports the new control to the trace helper. When the helper method could not be
            // loaded, __PageInspector_SetTraceData skips the call, so this line has no effect on
            // output.
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1855,
                        193,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Resolves one static method of the trace helper type by name. Type.GetType is called with
        /// throwOnError false and ignoreCase false, so a missing assembly gives null instead of an
        /// exception. The method name must then match exactly.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            Type helpers;
            helpers = Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web" +
                    ".PageInspector.Tracing, Version=14.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            // When the type is found, GetMethod returns null if no public method has that name.
            // Both null results lead to the same no-op tracing.
            if ((helpers != null)) {
                return helpers.GetMethod(helperName);
            }
            return null;
        }
        
        /// <summary>
        /// Invokes the cached helper as a static method (null target), passing the array elements
        /// as its arguments. A null MethodInfo turns the call into a no-op.
        /// </summary>
        private void __PageInspector_SetTraceData(object[] parameters) {
            if ((ASP.widgets_note_aspx.__PageInspector_SetTraceDataMethod != null)) {
                ASP.widgets_note_aspx.__PageInspector_SetTraceDataMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Opens a traced output span for the writer. In the render methods each literal or
        /// expression write sits between a Begin and the following End.
        /// </summary>
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            if ((ASP.widgets_note_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                ASP.widgets_note_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// Closes the span opened by the latest Begin call for the same writer. Like the other
        /// wrappers it does nothing when the helper method is absent.
        /// </summary>
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((ASP.widgets_note_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                ASP.widgets_note_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        /// <summary>
        /// The three static MethodInfo fields are filled once when the type initializes, in textual
        /// order, before any instance can call the wrappers. A null here disables that kind of
        /// trace call for the life of the type.
        /// </summary>
        static System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        
        static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        
        static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
        
        /// <summary>
        /// Builds the page's form, stores it in the base-class WidgetForm field, adds the text box
        /// as its only parsed child and routes its child rendering through __RenderWidgetForm.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlWidgetForm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.WidgetForm = @__ctrl;
            @__ctrl.ID = "WidgetForm";
            // Sets the form's target to a window or frame named frmwidget, so a submit of this
            // form loads its response there and not in the widget's own document.
            @__ctrl.Target = "frmwidget";
            System.Web.UI.WebControls.TextBox __ctrl1;
            // The text box is built and added first, so it becomes Controls[0] of the form.
            // __RenderWidgetForm depends on that index.
            __ctrl1 = this.@__BuildControltxtnote();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
            // With a render delegate set, the form's contents are produced by __RenderWidgetForm
            // instead of default child rendering. This lets literal markup wrap the text box.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderWidgetForm));
            __PageInspector_SetTraceData(new object[] {
                        @__ctrl,
                        null,
                        1595,
                        56,
                        false});
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the form's contents: an outer div with id "widget" plus TabControlID and an inner
        /// div with id "note" plus TabControlID, with the text box rendered inside. For example, a
        /// TabControlID of 7 yields ids widget7 and note7. The page script selects the note div by
        /// that id.
        /// </summary>
        private void @__RenderWidgetForm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1651,
                        47,
                        true});
            // The outer div gets the same background colour as the text box, so the widget reads
            // as one pale block.
            @__w.Write("\r\n\r\n\r\n\r\n<div class=\"dragbox-content\" id=\"widget");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1698,
                        18,
                        false});
            // TabControlID is written as is, without encoding, straight into the id attribute. The
            // same value appears in the style rule and the script written by __Render__control1.
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1716,
                        60,
                        true});
            @__w.Write("\" style=\"background-color: #FFFFCC;\">\r\n  \r\n    <div id=\"note");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1776,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1794,
                        61,
                        true});
            // The inner div is fixed at 200px high. The text box fills it through its width and
            // height of 100%.
            @__w.Write("\" class=\"note\" style=\"height: 200px;\">\r\n   \r\n    \r\n    \r\n    ");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Controls[0] of the form is the text box added in __BuildControlWidgetForm. Adding
            // another child first would render that control here instead.
            parameterContainer.Controls[0].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        2048,
                        32,
                        true});
            @__w.Write("\r\n    </div>\r\n</div>\r\n\r\n\r\n\r\n\r\n\r\n");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        2080,
                        7,
                        false});
        }
        
        /// <summary>
        /// Sets page options, builds the form subtree, adds it as the page's first child and sets
        /// the page render delegate. FrameworkInitialize calls it after the string resource pointer
        /// is set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.widgets_note_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            // With view state and event validation off, the page writes no view state to keep
            // across postbacks and skips validation of posted event arguments.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is initialized before any child control is built, so controls created next
            // see the request culture.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
            @__ctrl1 = this.@__BuildControlWidgetForm();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The form becomes Controls[0] of the page. __Render__control1 renders that index
            // after writing the script.
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the page-level output: no-cache headers, a style rule and script keyed by
        /// TabControlID, a chunk from the string resource and then the form. Every id and script
        /// identifier gets TabControlID as a suffix, so several note widgets on one page keep
        /// separate elements, timers and functions.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        233,
                        119,
                        false});
            // The headers are set inside the render method, before any markup is written to the
            // writer. Response.Expires is in minutes, so -1 marks the response as already expired.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -1;
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        352,
                        36,
                        true});
            // The style rule targets only the textarea inside this widget's note div, giving it a
            // vertical scrollbar when the content overflows.
            @__w.Write("\r\n<style type=\"text/css\">\r\n    #note");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        388,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        406,
                        155,
                        true});
            // On document ready, the script sets the text of the element with id WTitle plus
            // TabControlID. The lookup runs in window.top.document, the top-level window's
            // document, not this page's own document.
            @__w.Write(" textarea \r\n    {\r\n        overflow-y: auto;   \r\n    }\r\n</style>\r\n<script type=\"text/javascrip" +
                    "t\">\r\n     $(document).ready(function () {\r\n        $(\'#WTitle");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        561,
                        19,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        580,
                        30,
                        true});
            @__w.Write("\', window.top.document).text(\"");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        610,
                        32,
                        false});
            // The title text is the result of LS.Tr.Do for "Web note", HTML-encoded before it goes
            // into the script's string literal.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.Tr.Do("Web note", true, new object[0])));
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        642,
                        54,
                        true});
            @__w.Write("\");\r\n    });\r\n    //Auto expand textarea\r\n    $(\"#note");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        696,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        714,
                        130,
                        true});
            // The widget's textarea is passed to TextAreaExpander with 200 and 9999. That plugin
            // is expected to be loaded by the host page before this script runs.
            @__w.Write(" textarea\").TextAreaExpander(200, 9999);\r\n\r\n    //Onchange OR On keyup with time" +
                    "out (zoals in ralvorix search)!!!\r\n    var timer");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        844,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        862,
                        38,
                        true});
            // Removing any earlier delegated keyup handler for this selector before adding a new
            // one stops handlers from stacking when the widget markup is loaded again into the
            // same document.
            @__w.Write(";\r\n    $(document).off(\"keyup\", \"#note");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        900,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        918,
                        48,
                        true});
            @__w.Write(" textarea\");\r\n    $(document).on(\"keyup\", \"#note");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        966,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        984,
                        58,
                        true});
            // Each keyup clears the pending timeout and starts a new one. The call therefore runs
            // only after 750 ms without a keystroke: keys at 0, 300 and 600 ms lead to a single
            // call at 1350 ms.
            @__w.Write(" textarea\", function (event) {\r\n        clearTimeout(timer");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1042,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1060,
                        17,
                        true});
            @__w.Write(");\r\n        timer");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1077,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1095,
                        22,
                        true});
            @__w.Write(" = setTimeout(SaveNote");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1117,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1135,
                        43,
                        true});
            // The timeout calls the function named SaveNote plus TabControlID, which the script
            // declares right after this handler.
            @__w.Write(", 750);\r\n    });\r\n\r\n\r\n    function SaveNote");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1178,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1196,
                        69,
                        true});
            // The SaveNote function body begins by selecting this widget's note div. The rest of
            // the script and markup comes from the resource chunk written next.
            @__w.Write("() {//TODO: ERROR handling !!!\r\n        \r\n        var form = $(\"#note");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1265,
                        18,
                        false});
            @__w.Write(TabControlID);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        1283,
                        312,
                        true});
            // Copies 312 bytes starting at offset 22749 of the string resource installed in
            // FrameworkInitialize. The final true marks the source as the resource itself and not
            // a copy.
            this.WriteUTF8ResourceString(@__w, 22749, 312, true);
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
            // Renders the form, Controls[0] of the page, which in turn runs __RenderWidgetForm and
            // the text box. Only a final line break follows it.
            parameterContainer.Controls[0].RenderControl(@__w);
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/note.aspx",
                        2087,
                        2,
                        true});
            @__w.Write("\r\n");
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
        }
        
        /// <summary>
        /// The order matters. The base setup runs first, the resource pointer must be set before
        /// any WriteUTF8ResourceString call, and the tree must exist before rendering. The file
        /// dependencies are added last.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Installs the shared resource object built once in the constructor; the 0 is the
            // starting offset passed along with it.
            this.SetStringResourcePointer(ASP.widgets_note_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.widgets_note_aspx.@__fileDependencies);
        }
        
        /// <summary>
        /// Returns a fixed value for this page type, the same for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 693285463;
        }
        
        /// <summary>
        /// Passes the request on to the base page handler unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
namespace ASP {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Xml.XPath;
    using System.Diagnostics;
    using System.Reflection;

    
    /// <summary>
    /// Handler for ~/Widgets/DomainOverview.aspx. It builds no child controls; all output comes
    /// from __Render__control1, which queries per-domain asset counts and writes a table with a
    /// totals row. The session interfaces give the page read-only session state.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class widgets_domainoverview_aspx : System.Web.UI.Page, System.Web.SessionState.IReadOnlySessionState, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Same one-time setup pattern as the note page: a flag, the shared string resource and the
        /// file dependency list, filled by the first constructor.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__stringResource;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public widgets_domainoverview_aspx() {
            // Only the .aspx file is registered as a dependency here, unlike the note page, which
            // also lists its code-behind.
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Widgets/DomainOverview.aspx";
            if ((ASP.widgets_domainoverview_aspx.@__initialized == false)) {
                ASP.widgets_domainoverview_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[1];
                dependencies[0] = "~/Widgets/DomainOverview.aspx";
                ASP.widgets_domainoverview_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.widgets_domainoverview_aspx.@__initialized = true;
            }
            // Same timeout as the note page: 30000000 seconds, about 347 days, set on every
            // instance.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Casts the context profile to DefaultProfile. If Context.Profile holds another type,
        /// reading this property throws InvalidCastException.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false turns off automatic wiring of page event methods by name, so handlers
        /// such as Page_Load are not hooked up by convention on this page.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Casts the running application instance to global_asax. This works only when the
        /// application object is of that type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Sets response and page options and assigns the render delegate. No child is added, so
        /// parameterContainer.Controls is not used by this page's render method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.widgets_domainoverview_aspx @__ctrl) {
            @__ctrl.ContentType = "text/html";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Checks a permission, fetches per-domain counts and, only if rows come back, writes the
        /// table, one row per domain and a totals row. With no rows the method writes no markup at
        /// all, only the no-cache headers.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/Widgets/DomainOverview.aspx",
                        266,
                        758,
                        false});
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -1;
            // The permission check runs before any data is fetched or markup written.
            LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.WebReporting);
            // Running totals over all domain rows: the sum of Good and the sum of All minus Good.
            // They are read after the loop for the totals row.
            int @__siteTotal = 0;
            int @__withoutOsTotal = 0;
            // For assets with Assettype -1 whose tblAssetCustom State is 1, the query groups by
            // Domain and counts two things. Good counts only joined operating system rows, because
            // COUNT ignores the NULLs left by the outer join; All counts assets. The fetch goes
            // through GetDataFromCache with false, 30 and a key string.
            System.Data.DataTable @domains = LS.DB.GetDataFromCache(false, 30, "widget50domainoverview", "SELECT tblAssets.Domain, COUNT(tblOperatingsystem.OSID) AS Good, COUNT(tblAssets.AssetID) " +
                        "AS [All] FROM tblAssets INNER JOIN tblAssetCustom ON tblAssets.AssetID = tblAsse" +
                        "tCustom.AssetID LEFT OUTER JOIN tblOperatingsystem ON tblAssets.AssetID = tblOpe" +
                        "ratingsystem.AssetID WHERE (tblAssets.Assettype = - 1) AND (tblAssetCustom.State" +
                        " = 1) GROUP BY tblAssets.Domain ORDER BY tblAssets.Domain");
            // An empty result skips the whole table, including the opening markup from the
            // resource. The closing tags at the end are written only inside this branch too.
            if ((@domains.Rows.Count != 0)) {
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            1024,
                            553,
                            true});
                // Copies 553 bytes starting at offset 11587 of the string resource installed in
                // FrameworkInitialize. This is the table's leading markup.
                this.WriteUTF8ResourceString(@__w, 11587, 553, true);
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            1577,
                            61,
                            false});
                // One table row per domain, in the query's Domain order. Each row links to
                // report.aspx, shows Good and shows All minus Good, and adds to both totals.
                foreach (System.Data.DataRow @row in @domains.Rows) {
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1638,
                                126,
                                true});
                    @__w.Write("\r\n        <tr>\r\n            <td align=\"left\">\r\n                <a href=\"report.aspx?det=" +
                            "Web50getdomain&amp;title=Computers in ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1764,
                                65,
                                false});
                    // The domain value passes through LS.General.MakeTextok and is then
                    // URL-encoded, because it goes inside the href query string both as the title
                    // and as the @domain value.
                    @__w.Write(System.Web.HttpUtility.UrlEncode(LS.General.MakeTextok(@row["Domain"])));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1829,
                                13,
                                true});
                    @__w.Write("&amp;@domain=");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1842,
                                65,
                                false});
                    @__w.Write(System.Web.HttpUtility.UrlEncode(LS.General.MakeTextok(@row["Domain"])));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1907,
                                24,
                                true});
                    @__w.Write("\">\r\n                    ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1931,
                                42,
                                false});
                    // In the link text the same value is HTML-encoded, not URL-encoded, because
                    // here it is element content.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.MakeTextok(@row["Domain"])));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                1973,
                                73,
                                true});
                    @__w.Write("</a>\r\n            </td>\r\n            <td align=\"right\">\r\n           " +
                            "     ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2046,
                                24,
                                false});
                    // The row is indexed as "good" while the query names the column Good.
                    // DataColumnCollection falls back to a case-insensitive match when no exact
                    // name exists. The cast unboxes, so the column must hold an Int32.
                    @__w.Write(((int)(@row["good"])));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2070,
                                18,
                                true});
                    @__w.Write("\r\n                ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2088,
                                38,
                                false});
                    @__siteTotal += ((int)(@row["good"]));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2126,
                                80,
                                true});
                    @__w.Write("\r\n            </td>\r\n         \r\n            <td align=\"right\">\r\n         " +
                            "       ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2206,
                                74,
                                false});
                    // A positive difference is shown in a span with class rred; otherwise a plain
                    // 0 is written. For example, All 12 and Good 9 gives a red 3, while All 5 and
                    // Good 5 gives 0.
                    if ((((int)(@row["all"])) - ((int)(@row["good"])) > 0)) {
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2280,
                                    59,
                                    true});
                        @__w.Write("\r\n                <span class=\"rred\">\r\n                    ");
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2339,
                                    44,
                                    false});
                        @__w.Write(((int)(@row["all"])) - ((int)(@row["good"])));
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2383,
                                    25,
                                    true});
                        @__w.Write("</span>\r\n                ");
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2408,
                                    71,
                                    false});
                    }
                    else {
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2497,
                                    8,
                                    false});
                        // This branch writes a literal 0, not the computed difference.
                        @__w.Write(0);
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2505,
                                    18,
                                    true});
                        @__w.Write("\r\n                ");
                        __PageInspector_EndRenderTracing(new object[] {
                                    @__w});
                        this.__PageInspector_BeginRenderTracing(new object[] {
                                    @__w,
                                    "/Widgets/DomainOverview.aspx",
                                    2523,
                                    86,
                                    false});
                    }
                    // withoutOsTotal accumulates All minus Good, i.e. computers without OS
                    // data. Example: domains with 10/7 and 4/4 give withoutOsTotal = 3.
                    @__withoutOsTotal = @__withoutOsTotal + ((int)(@row["all"])) - ((int)(@row["good"]));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2609,
                                44,
                                true});
                    @__w.Write("\r\n            </td>\r\n        </tr>\r\n        ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                2653,
                                6,
                                false});
                }
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            2659,
                            207,
                            true});
                // Totals row: the first cell reads Total, the second holds siteTotal in bold, and
                // the third holds withoutOsTotal in bold.
                @__w.Write("\r\n        <tr>\r\n            <td align=\"left\" class=\"toplijntje\">\r\n         " +
                        "       <b>Total</b>\r\n            </td>\r\n            <td align=\"right\" cl" +
                        "ass=\"toplijntje\">\r\n                <b>\r\n                    ");
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            2866,
                            11,
                            false});
                // siteTotal is the sum of Good over every domain row written above.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(@__siteTotal));
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            2877,
                            129,
                            true});
                @__w.Write("</b>\r\n            </td>\r\n          \r\n            <td align=\"right\" cla" +
                        "ss=\"toplijntje\">\r\n                <b>\r\n                    ");
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            3006,
                            47,
                            false});
                // The total without OS data gets the rred span only when it is non-zero, matching
                // the per-row rule.
                if ((@__withoutOsTotal != 0)) {
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3053,
                                67,
                                true});
                    @__w.Write("\r\n                    <span class=\"rred\">\r\n                 " +
                            "       ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3120,
                                12,
                                false});
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(@__withoutOsTotal));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3132,
                                29,
                                true});
                    @__w.Write("</span>\r\n                    ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3161,
                                61,
                                false});
                }
                else {
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3244,
                                12,
                                false});
                    // Reached only when withoutOsTotal is 0, so this writes 0 without the span.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(@__withoutOsTotal));
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3256,
                                22,
                                true});
                    @__w.Write("\r\n                    ");
                    __PageInspector_EndRenderTracing(new object[] {
                                @__w});
                    this.__PageInspector_BeginRenderTracing(new object[] {
                                @__w,
                                "/Widgets/DomainOverview.aspx",
                                3278,
                                6,
                                false});
                }
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            3284,
                            80,
                            true});
                // Closes the totals row, the table and the outer div.
                @__w.Write("\r\n                </b>\r\n            </td>\r\n        </tr>\r\n    </table" +
                        ">\r\n</div>\r\n");
                __PageInspector_EndRenderTracing(new object[] {
                            @__w});
                this.__PageInspector_BeginRenderTracing(new object[] {
                            @__w,
                            "/Widgets/DomainOverview.aspx",
                            3364,
                            6,
                            false});
            }
            // Closes the trace span opened at the top of the method. This runs whether or not the
            // query returned rows.
            __PageInspector_EndRenderTracing(new object[] {
                        @__w});
        }
        
        /// <summary>
        /// Same resolver as on the note page. This page caches only the Begin and End helpers,
        /// since it reports no control trace data.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            Type helpers;
            helpers = Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web" +
                    ".PageInspector.Tracing, Version=14.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helpers != null)) {
                return helpers.GetMethod(helperName);
            }
            return null;
        }
        
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            if ((ASP.widgets_domainoverview_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                ASP.widgets_domainoverview_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((ASP.widgets_domainoverview_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                ASP.widgets_domainoverview_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        
        static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
        
        /// <summary>
        /// Same order as the note page: base setup, resource pointer, tree, dependencies. It then
        /// calls Request.ValidateInput, which turns on request validation for the form, query
        /// string and cookie collections when they are read later.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.widgets_domainoverview_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.widgets_domainoverview_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value for this page type, the same for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -950543551;
        }
        
        /// <summary>
        /// Passes the request on to the base page handler unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
