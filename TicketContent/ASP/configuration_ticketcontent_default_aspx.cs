/*
 * Page class for ~/configuration/TicketContent/Default.aspx; its constructor only records that
 * app-relative path.
 */
namespace ASP {
    /// <summary>The compiled page ~/configuration/TicketContent/Default.aspx.</summary>
    public class configuration_ticketcontent_default_aspx : global::System.Web.UI.Page {
        public configuration_ticketcontent_default_aspx() {
            this.AppRelativeVirtualPath = "~/configuration/TicketContent/Default.aspx";
        }
    }
}
