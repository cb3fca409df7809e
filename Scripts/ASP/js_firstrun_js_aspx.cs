/*
 * Serves the FirstRun JavaScript file as a page response and builds the script text on each
 * request. FrameworkInitialize points the page at a string resource shared by all instances, then
 * __BuildControlTree sets the response headers and registers __Render__control1 as the render
 * delegate. During rendering that delegate writes literal script chunks, taken from the shared
 * resource or from inline strings, alternating with the result of LS.General.PathPrefix(). Every
 * fragment is wrapped in a Begin/End tracing pair that only does something when the Page Inspector
 * helper assembly can be loaded.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class js_firstrun_js_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        #pragma warning disable 0169
        /// <summary>
        /// Static state shared by every instance: the first constructed instance reads the string
        /// resource and file dependencies and sets __initialized, so later requests reuse them
        /// instead of reading again.
        /// </summary>
        private static bool __initialized;
        
        private static object __stringResource;
        
        private static object __fileDependencies;
        #pragma warning restore 0169
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public js_firstrun_js_aspx() {
            this.AppRelativeVirtualPath = "~/js/FirstRun.js.aspx";
            // The check makes the resource read and dependency wrapping happen once per type
            // rather than once per request; FrameworkInitialize relies on __stringResource and
            // __fileDependencies being set here before it runs.
            if ((global::ASP.js_firstrun_js_aspx.__initialized == false)) {
                global::ASP.js_firstrun_js_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/js/FirstRun.js.aspx";
                global::ASP.js_firstrun_js_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.js_firstrun_js_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so this sets a very long limit for the
            // request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false means handlers such as Page_Load are not bound to page events
        /// automatically by name.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.js_firstrun_js_aspx @__ctrl) {
            // The response is declared as UTF-8 JavaScript, and view state and event validation
            // are turned off because the output is a script, not a form.
            @__ctrl.ContentType = "text/javascript";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // Registering the delegate makes the page render through __Render__control1 instead of
            // through child controls, so everything the client receives comes from that method.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the script in a fixed order, and each fragment continues the text of the one
        /// before it. A literal chunk often ends inside an open JavaScript string, and the next
        /// PathPrefix() value starts the URL inside that string. Reordering or dropping any Write
        /// call therefore breaks the script syntax, not just one value. Each Begin tracing call
        /// passes the writer, the page path, two numbers and a flag; each End call passes only the
        /// writer.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        193,
                        117,
                        false});
            this.Response.CacheControl = "no-cache";
            this.Response.AddHeader("Pragma", "no-cache");
            this.Response.Expires = -1;
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        310,
                        232,
                        true});
            // Opens a JavaScript variable holding overlay markup and ends inside the img src
            // attribute, so the next write supplies the start of the image path.
            @__w.Write("\n\n//loading screen\nvar load = \"<div id=\'loadingDialog\' class=\'ui-widget-overlay\' style=\'position:fi" +
                    "xed;text-align: center; width: 100%; height: 100%; z-index: 1009;\'><img style=\'po" +
                    "sition:fixed;top:50%;left:50%; z-index: 1020;\' src=\'");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        542,
                        26,
                        false});
            // The prefix returned here is written directly in front of the resource chunk that
            // follows, which continues the image path.
            @__w.Write(LS.General.PathPrefix());
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        568,
                        569,
                        true});
            // Writes size characters (569 here) from the shared string resource starting at the
            // given offset. The offsets and lengths must match the resource that
            // SetStringResourcePointer registered.
            WriteUTF8ResourceString(@__w, 145282, 569, true);
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        1137,
                        26,
                        false});
            @__w.Write(LS.General.PathPrefix());
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        1163,
                        5996,
                        true});
            WriteUTF8ResourceString(@__w, 145851, 5996, true);
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        7159,
                        26,
                        false});
            @__w.Write(LS.General.PathPrefix());
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        7185,
                        1930,
                        true});
            WriteUTF8ResourceString(@__w, 151847, 1930, true);
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        9115,
                        26,
                        false});
            @__w.Write(LS.General.PathPrefix());
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        9141,
                        234,
                        true});
            // The prefix written just before this becomes the start of the "wizard.aspx" URL. The
            // form #frmwizard is serialized and posted, and only a textdata of "success" leads to
            // loading the next step into #FirstRunDialog, whose URL also begins with the following
            // prefix.
            @__w.Write("wizard.aspx\", $(\"#frmwizard\").serialize(), function (data, textdata) {\n         " +
                    "   //wizard completed\n            if (textdata == \"success\") {\n                //" +
                    "wizard2 laden (scan progress)\n                $(\"#FirstRunDialog\").load(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        9375,
                        26,
                        false});
            @__w.Write(LS.General.PathPrefix());
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        9401,
                        947,
                        true});
            WriteUTF8ResourceString(@__w, 153777, 947, true);
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        10348,
                        25,
                        false});
            @__w.Write(LS.General.PathPrefix());
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/FirstRun.js.aspx",
                        10373,
                        43,
                        true});
            // Closes the script. The prefix written before it starts the heartbeat handler URL,
            // and these characters close the call and the enclosing blocks.
            @__w.Write("helpdesk/SessionHeartbeat.ashx\');\n    }\n});");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
        }
        
        /// <summary>
        /// Type.GetType is called with throwOnError false, so it returns null instead of throwing
        /// when the assembly is absent. In that case the method returns null and both tracing
        /// wrappers become no-ops. GetMethod likewise returns null if no public method has that
        /// name.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            System.Type helper = System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microso" +
                    "ft.VisualStudio.Web.PageInspector.Tracing, Version=14.0.0.0, Culture=neutral, Pub" +
                    "licKeyToken=b03f5f7f11d50a3a", false, false);
            if ((helper != null)) {
                return helper.GetMethod(helperName);
            }
            return null;
        }
        
        private void __PageInspector_BeginRenderTracing(object[] parameters) {
            // The null check makes tracing optional: rendering proceeds the same whether or not
            // the helper was found.
            if ((global::ASP.js_firstrun_js_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                global::ASP.js_firstrun_js_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((global::ASP.js_firstrun_js_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                global::ASP.js_firstrun_js_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The pointer must be set before __BuildControlTree and before rendering, because
            // every WriteUTF8ResourceString call reads from it by offset.
            this.SetStringResourcePointer(global::ASP.js_firstrun_js_aspx.__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.js_firstrun_js_aspx.__fileDependencies);
            // ValidateInput turns on request validation for the incoming form, query string and
            // cookie values, and the check happens when those collections are read.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value, so every instance of this page type reports the same hash.
            return -842442179;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// Static initializers run once per type, so the helper lookup by reflection happens once
        /// and its result is reused for every trace call.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = global::ASP.js_firstrun_js_aspx.__PageInspector_LoadHelper("BeginRenderTracing");
        
        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = global::ASP.js_firstrun_js_aspx.__PageInspector_LoadHelper("EndRenderTracing");
    }
}
