namespace LS.UserControls
{
    /// <summary>The base of the report query builder control (querybuilderreport.ascx).</summary>
    public class QueryBuilder : System.Web.UI.UserControl
    {
    }
}
