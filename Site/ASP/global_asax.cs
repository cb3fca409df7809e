namespace ASP
{
    /// <summary>The site's application class (web/Global.asax).</summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
