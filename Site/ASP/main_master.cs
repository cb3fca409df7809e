namespace ASP
{
    /// <summary>The class of ~/main.master, the page frame that every page's master nests in.</summary>
    public class main_master : System.Web.UI.MasterPage
    {
    }
}
