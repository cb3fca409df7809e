/*
 * Ends the request with an empty response when there is no current user, otherwise requires
 * Assets_View permission before LS.WS.Scanstatus.Load sets the three public status fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using LS;
using System.Web.SessionState;

public partial class scanstatus : LS.NoViewStatePage, IReadOnlySessionState
{
    public bool Inprogress = false;
    public int Placeinqueue=0;
    public bool Serverdown=false;
    protected void Page_Load(object sender, EventArgs e)
    { 
        // Checked first because the calls below dereference Current().
        if (LS.User.Current() == null)
        {
            Response.Clear();
            Response.End();
            return;
        }
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Assets_View);
        LS.WS.Scanstatus.Load(sender, e, out Inprogress, ref Placeinqueue, ref Serverdown);
    }
}
