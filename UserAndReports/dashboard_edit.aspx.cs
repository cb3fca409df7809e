/*
 * Declares the dashboard edit page's server controls and public state, and re-types the inherited
 * Profile, ApplicationInstance and Master accessors by casting the base objects to the site's
 * generated classes. Each cast throws InvalidCastException if the runtime object is of another
 * type.
 */
using System.Data.SqlClient;

public partial class ViewPage : LS.NoViewStatePage, System.Web.SessionState.IReadOnlySessionState, System.Web.SessionState.IRequiresSessionState
{
    protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
    protected System.Web.UI.HtmlControls.HtmlGenericControl body;
    protected System.Web.UI.WebControls.RadioButtonList template;
    protected System.Web.UI.WebControls.DataList listDiv;
    protected System.Web.UI.HtmlControls.HtmlGenericControl pageHeader;
    protected System.Web.UI.HtmlControls.HtmlGenericControl mainWidgets;

    public string Loadertext;

    public int NumberOfWidgets;
    public int tabID;

    public bool isGlobal;

    protected new System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }


    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    public new ASP.main_master Master
    {
        // A null master page stays null through this reference cast.
        get { return (ASP.main_master)base.Master; }
    }
    /// <summary>
    /// Starts at 1 for each new page instance.
    /// </summary>
    public int TemplateID = 1;
}
