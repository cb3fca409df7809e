/*
 * Partial page class for TicketContentActions.aspx: the constructor sets its app-relative path,
 * and a static helper looks up trace methods by name.
 */
namespace ASP {
    /// <summary>The members of the compiled page that FrameworkInitialize and the static fields use.</summary>
    public partial class configuration_ticketcontent_ticketcontentactions_aspx {
        private static object __stringResource;

        private static object __fileDependencies;

        public configuration_ticketcontent_ticketcontentactions_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/TicketContent/TicketContentActions.aspx";
        }

        private void __BuildControlTree(configuration_ticketcontent_ticketcontentactions_aspx __ctrl) {
        }

        /// <summary>
        /// Type.GetType with throwOnError false yields null when the type can't be loaded, so this
        /// returns null then, and otherwise GetMethod's result, which is also null when no public
        /// method has that name.
        /// </summary>
        private static global::System.Reflection.MethodInfo __PageInspector_LoadHelper(string helperName) {
            global::System.Type helper = global::System.Type.GetType("Microsoft.VisualStudio.Web.PageInspector.Runtime.WebForms.TraceHelpers, Microsoft.VisualStudio.Web.PageInspector.Tracing, Version=14.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", false, false);
            return helper == null ? null : helper.GetMethod(helperName);
        }
    }
}
