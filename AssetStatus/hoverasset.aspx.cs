/*
 * Checks the current user's website access, then passes the page's public fields and three further
 * page members by reference to LS.WS.HoverAsset.Load, which assigns them; the fields stay public
 * so the page markup can read the results after loading.
 */
using LS;
using System.Data;
using System.Web.SessionState;

public partial class hoverasset : NoViewStatePage, IReadOnlySessionState
{
    public DataTable DsAsset = new DataTable();
    public int children=0;
    public int type = 0;
    public DataTable lastlogon=new DataTable();
    public int assetid = 0;
    public DataTable dsAssetRelations;
    public int tasks = 0;
    public int notes = 0;
    public int agentnotes = 0;
    public string[] metroimgs;
    public string lastnote = "";
    /// <summary>
    /// The new modifier hides an inherited member of the same name, so this field, not the
    /// inherited one, is what Load receives.
    /// </summary>
    public new DataTable subscribers = new DataTable();
    public int subtype = 0;
    public int comments = 0;
    public int docs = 0;
    public int deploym = 0;
    public bool showpriority = false;
    public bool inlocation = false;

    protected void Page_Load(object sender, System.EventArgs e)
    {
        LS.User.Current().CheckUserWebsiteAccess();
        LS.WS.HoverAsset.Load(sender, e, ref DsAsset, ref children, ref type, ref lastlogon, ref assetid, ref dsAssetRelations, ref tasks,
            ref notes, ref agentnotes,ref metroimgs, ref lastnote, ref subscribers, ref subtype,ref assetrelationsdiv,ref userrelationsdiv,
            ref relationsrepeateruser,ref comments,ref docs,ref deploym,ref showpriority, ref inlocation);
    }
}
