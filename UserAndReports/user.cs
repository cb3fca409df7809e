/*
 * Page_Load checks website access, then fills most of the page's public tables and flags through
 * one Useraspx.Load call. Values passed by ref start as empty tables or false, which Load may keep
 * or replace. When the request's edit parameter is "1", the page also checks the redirect-users
 * permission, turns on editing and loads relation types for their icons.
 */
using LS;
using LS.Enums;
using LS.WS;
using System;
using System.Data;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

/// <summary>
/// Zentrale Seite für die Anzeige der Details eines Users. 
/// </summary>
public class user : NoViewStatePage
{
    public int Tel = 0;
    public bool editing = false;
    public DataTable DsAdvanced = new DataTable();
    public DataTable DsBasic = new DataTable();
    public string actionpath = "";
    public DataTable dsuser = new DataTable();
    public DataTable logoncomputers = new DataTable();
    //AssetUserRelations
    public DataTable DsAssetUserRelations = new DataTable();
    //RelationTypes
    public DataTable RelationTypes = new DataTable();
    public DataTable DsADgroups = new DataTable();
    //Manager
    public DataTable manager = new DataTable();
    //Underlings
    public DataTable underlings = new DataTable();
    //hduserdata
    public DataTable hduserdata = new DataTable();
    //Tickets
    public DataTable tickets = new DataTable();

    /// <summary>
    /// Starts false and is passed by ref to Useraspx.Load, which may set it.
    /// </summary>
    public bool existsInDatabase = false;
    public bool customimg = false;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The access check comes before any user data is loaded.
        General.CheckWebsiteAccess();
        //Load all the data into the tables
        Useraspx.Load(sender, e,
            out DsAdvanced, out DsBasic, out actionpath, out dsuser, out logoncomputers,
            this.Page.Header, ref DsAssetUserRelations, ref existsInDatabase, ref DsADgroups,
           ref manager, ref underlings, ref hduserdata, ref tickets, ref customimg);

        // Any other value, including a missing parameter, leaves editing false and RelationTypes
        // as an empty table.
        if (Request["edit"] == "1")
        {
            // The permission check runs before editing is set or relation types are queried.
            LS.User.Current().CheckRoleRedirect(Permission.RedirectUsers);
            editing = true;

            //Gather info for relation type icons
            RelationTypes = DB.ExecuteDataset("SELECT RelationTypeID, ReverseName, RelationTypeIcon16 AS iconType FROM tsysAssetRelationTypes ORDER BY Name", true, new IDbDataParameter[0]);
        }
    }
}
