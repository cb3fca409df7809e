namespace ASP
{
    /// <summary>The class of ~/querybuilderreport.ascx, the query builder on editreport.aspx.</summary>
    public class querybuilderreport_ascx : LS.UserControls.QueryBuilder
    {
    }
}
