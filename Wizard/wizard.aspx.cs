/*
 * On each load the page calls LS.General.CheckWebsiteAccess, then disables caching of the
 * response.
 */
#region using

using System;
using System.Web;
#endregion

public partial class Wizard : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.General.CheckWebsiteAccess();
        // NoCache makes clients refetch the page rather than reuse a stored copy.
        Response.Cache.SetCacheability(HttpCacheability.NoCache);
    }
}
