/// <summary>The code-behind base of ~/configuration/TicketContent/TicketContentActions.aspx.</summary>
public partial class configuration_TicketContent_TicketContentActions : System.Web.UI.Page
{
}
