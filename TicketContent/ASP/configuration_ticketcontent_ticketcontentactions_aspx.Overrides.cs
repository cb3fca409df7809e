namespace ASP {
    public partial class configuration_ticketcontent_ticketcontentactions_aspx : global::configuration_TicketContent_TicketContentActions, global::System.Web.IHttpHandler {
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            base.SetStringResourcePointer(__stringResource, 0);
            __BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 223470854;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
        
        private static global::System.Reflection.MethodInfo __PageInspector_SetTraceDataMethod = __PageInspector_LoadHelper("SetTraceData");
        
        private static global::System.Reflection.MethodInfo __PageInspector_BeginRenderTracingMethod = __PageInspector_LoadHelper("BeginRenderTracing");
        
        private static global::System.Reflection.MethodInfo __PageInspector_EndRenderTracingMethod = __PageInspector_LoadHelper("EndRenderTracing");
    }
}
namespace __ASP {
    
    internal class FastObjectFactory_app_web_qairoinz {
        private FastObjectFactory_app_web_qairoinz() {
        }
        
        private static object Create_ASP_configuration_ticketcontent_default_aspx() {
            return new ASP.configuration_ticketcontent_default_aspx();
        }
        
        private static object Create_ASP_configuration_ticketcontent_ticketcontentactions_aspx() {
            return new ASP.configuration_ticketcontent_ticketcontentactions_aspx();
        }
    }
}
