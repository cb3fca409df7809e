/*
 * Serves the jQuery validation plugin script as a page response, replacing its default messages
 * with text obtained at request time. FrameworkInitialize registers the shared string resource and
 * then __BuildControlTree, which sets the JavaScript content type and installs __Render__control1
 * as the only render path. The render method writes a large leading resource chunk, then
 * alternates LS.Tr.Do results with short inline literals that close one message string and open
 * the next key, and it finishes with a trailing resource chunk. The static resource and dependency
 * fields are filled once by the first constructed instance and shared by all later requests. Page
 * Inspector tracing wraps every fragment but does nothing when its helper assembly is unavailable.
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
    public class js_jquery_validate_1_11_1_js_aspx : global::System.Web.UI.Page, global::System.Web.SessionState.IReadOnlySessionState, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        
        #pragma warning disable 0169
        /// <summary>
        /// Set by the first constructor call so the string resource and file dependencies are
        /// loaded once and then shared by every instance of this type.
        /// </summary>
        private static bool __initialized;
        
        private static object __stringResource;
        
        private static object __fileDependencies;
        #pragma warning restore 0169
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public js_jquery_validate_1_11_1_js_aspx() {
            // The same virtual path is also the only file dependency wrapped below, so it matches
            // the dependency list built in the constructor.
            this.AppRelativeVirtualPath = "~/js/jquery.validate_1-11-1.js.aspx";
            if ((global::ASP.js_jquery_validate_1_11_1_js_aspx.__initialized == false)) {
                global::ASP.js_jquery_validate_1_11_1_js_aspx.__stringResource = this.ReadStringResource();
                string[] dependencies;
                dependencies = new string[1];
                dependencies[0] = "~/js/jquery.validate_1-11-1.js.aspx";
                global::ASP.js_jquery_validate_1_11_1_js_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.js_jquery_validate_1_11_1_js_aspx.__initialized = true;
            }
            // ScriptTimeout is measured in seconds, so this gives the request a very long
            // execution limit.
            this.Server.ScriptTimeout = 30000000;
        }
        
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// With false here, methods such as Page_Load are not bound to page events by name.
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
        private void @__BuildControlTree(global::ASP.js_jquery_validate_1_11_1_js_aspx @__ctrl) {
            // UTF-8 JavaScript is declared for the response, and view state and event validation
            // are disabled because the output is plain script text.
            @__ctrl.ContentType = "text/javascript";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // After this the page renders only through __Render__control1, so any change to the
            // script output has to be made there.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Produces the script by concatenating fragments in order. Each message value is written
        /// between an inline literal that opens a JavaScript string and one that closes it, so the
        /// output reads like key: "&lt;text&gt;.", one message per line. Keep the order: every
        /// literal assumes the exact fragment before it.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        196,
                        30,
                        false});
            // Expires is measured in minutes: 10080 / 60 = 168 hours, and 168 / 24 = 7 days.
            // Clients may therefore cache this script for a week, unlike the FirstRun script,
            // which is marked already expired.
            this.Response.Expires = 10080;
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        226,
                        8571,
                        true});
            // Writes 8573 characters from offset 105335 of the shared resource, covering the
            // plugin code up to the opening quote of the first message value.
            WriteUTF8ResourceString(@__w, 105335, 8573, false);
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8797,
                        41,
                        false});
            // The returned text lands inside a double-quoted JavaScript string and is written
            // unchanged. For the script to parse, the text must contain no unescaped double quote
            // or raw line break.
            @__w.Write(LS.Tr.Do("This field is required", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8838,
                        16,
                        true});
            // The period and quote end the previous message string. CR LF and two tabs start a new
            // line, and remote: " opens the next value.
            @__w.Write(".\",\r\n\t\tremote: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8854,
                        40,
                        false});
            @__w.Write(LS.Tr.Do("Please fix this field", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8894,
                        15,
                        true});
            // Same pattern as the previous literal: the previous value is closed with a period,
            // and the email message value is opened.
            @__w.Write(".\",\r\n\t\temail: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8909,
                        53,
                        false});
            // Each LS.Tr.Do call receives its own English sentence and the same true argument, and
            // its result becomes one entry of the messages object.
            @__w.Write(LS.Tr.Do("Please enter a valid email address", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8962,
                        13,
                        true});
            @__w.Write(".\",\r\n\t\turl: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        8975,
                        43,
                        false});
            @__w.Write(LS.Tr.Do("Please enter a valid URL", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9018,
                        14,
                        true});
            @__w.Write(".\",\r\n\t\tdate: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9032,
                        44,
                        false});
            @__w.Write(LS.Tr.Do("Please enter a valid date", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9076,
                        17,
                        true});
            // The key opened here, dateISO, gets the message written next. Keeping literals and
            // calls paired one-to-one keeps every key matched with its own text.
            @__w.Write(".\",\r\n\t\tdateISO: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9093,
                        50,
                        false});
            @__w.Write(LS.Tr.Do("Please enter a valid date (ISO)", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9143,
                        16,
                        true});
            @__w.Write(".\",\r\n\t\tnumber: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9159,
                        46,
                        false});
            @__w.Write(LS.Tr.Do("Please enter a valid number", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9205,
                        16,
                        true});
            @__w.Write(".\",\r\n\t\tdigits: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9221,
                        43,
                        false});
            @__w.Write(LS.Tr.Do("Please enter only digits", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9264,
                        20,
                        true});
            // Opens the creditcard entry. The closing literal that follows the next call adds the
            // period and quote for it.
            @__w.Write(".\",\r\n\t\tcreditcard: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9284,
                        58,
                        false});
            @__w.Write(LS.Tr.Do("Please enter a valid credit card number", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9342,
                        17,
                        true});
            @__w.Write(".\",\r\n\t\tequalTo: \"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9359,
                        52,
                        false});
            @__w.Write(LS.Tr.Do("Please enter the same value again", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9411,
                        38,
                        true});
            // From maxlength on, values are wrapped in $.validator.format(" ... "), so the closing
            // literals add .") instead of only a period and quote.
            @__w.Write(".\",\r\n\t\tmaxlength: $.validator.format(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9449,
                        59,
                        false});
            // If the returned text keeps the {0} placeholder, the browser fills it. For example, a
            // limit of 5 yields "Please enter no more than 5 characters."
            @__w.Write(LS.Tr.Do("Please enter no more than {0} characters", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9508,
                        39,
                        true});
            // Closes the maxlength call with a period, quote and parenthesis, then opens the
            // minlength format string the same way.
            @__w.Write(".\"),\r\n\t\tminlength: $.validator.format(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9547,
                        55,
                        false});
            @__w.Write(LS.Tr.Do("Please enter at least {0} characters", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9602,
                        41,
                        true});
            @__w.Write(".\"),\r\n\t\trangelength: $.validator.format(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9643,
                        75,
                        false});
            // Two placeholders are expected here. For a range of 2 to 8, the filled message reads
            // "Please enter a value between 2 and 8 characters long."
            @__w.Write(LS.Tr.Do("Please enter a value between {0} and {1} characters long", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9718,
                        35,
                        true});
            @__w.Write(".\"),\r\n\t\trange: $.validator.format(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9753,
                        59,
                        false});
            // Used for numeric ranges. With bounds 1 and 10, $.validator.format turns {0} and {1}
            // into 1 and 10.
            @__w.Write(LS.Tr.Do("Please enter a value between {0} and {1}", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9812,
                        33,
                        true});
            @__w.Write(".\"),\r\n\t\tmax: $.validator.format(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9845,
                        65,
                        false});
            // The max entry keeps one placeholder, which is filled with the upper bound when the
            // validator reports the error.
            @__w.Write(LS.Tr.Do("Please enter a value less than or equal to {0}", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9910,
                        33,
                        true});
            // Closes the max format call and opens the min entry, the last message written through
            // LS.Tr.Do before the trailing chunk.
            @__w.Write(".\"),\r\n\t\tmin: $.validator.format(\"");
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        9943,
                        68,
                        false});
            @__w.Write(LS.Tr.Do("Please enter a value greater than or equal to {0}", true));
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
            
            this.__PageInspector_BeginRenderTracing(new object[] {
                        @__w,
                        "/js/jquery.validate_1-11-1.js.aspx",
                        10011,
                        31374,
                        true});
            // Writes the final 31374 characters from offset 113908 of the shared resource. This
            // chunk completes the min entry and the rest of the plugin script.
            WriteUTF8ResourceString(@__w, 113908, 31374, true);
            this.__PageInspector_EndRenderTracing(new object[] {
                        @__w});
        }
        
        /// <summary>
        /// Looks up the tracing helper type by name with throwOnError false, so a missing assembly
        /// yields null instead of an exception. A null result disables all tracing for this type.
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
            // Invoke passes null as the target because the helper methods are static. The
            // parameters array is passed on as given.
            if ((global::ASP.js_jquery_validate_1_11_1_js_aspx.__PageInspector_BeginRenderTracingMethod != null)) {
                global::ASP.js_jquery_validate_1_11_1_js_aspx.__PageInspector_BeginRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        private void __PageInspector_EndRenderTracing(object[] parameters) {
            if ((global::ASP.js_jquery_validate_1_11_1_js_aspx.__PageInspector_EndRenderTracingMethod != null)) {
                global::ASP.js_jquery_validate_1_11_1_js_aspx.__PageInspector_EndRenderTracingMethod.Invoke(null, parameters);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The resource pointer must be registered before __BuildControlTree runs and before
            // rendering, since each WriteUTF8ResourceString call reads a slice of it by offset and
            // length.
            this.SetStringResourcePointer(global::ASP.js_jquery_validate_1_11_1_js_aspx.__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.js_jquery_validate_1_11_1_js_aspx.__fileDependencies);
            // Request validation is switched on here, and the check applies when form, query
            // string or cookie values are read.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // A constant value is returned, so the hash is identical for every instance of this
            // page type.
            return -950543551;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        /// <summary>
        /// These static initializers run once when the type is first used, so both reflection
        /// lookups are done once and shared by every request.
        /// </summary>
        private static System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = global::ASP.js_jquery_validate_1_11_1_js_aspx.__PageInspector_LoadHelper("BeginRenderTracing");
        
        private static System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = global::ASP.js_jquery_validate_1_11_1_js_aspx.__PageInspector_LoadHelper("EndRenderTracing");
    }
}
