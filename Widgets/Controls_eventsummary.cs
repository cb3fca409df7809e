/*
 * Event summary widget page: it fills the domain role list and saves the posted domain, role and
 * day count when the day count is numeric. It then reloads the saved settings into its fields and
 * controls. Before the first save it shows the defaults and runs no query. After that, result
 * holds event counts per source and event type since the chosen number of days ago, filtered by
 * domain and role.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Widgets;

/// <summary>The event summary widget: events of the last days per source, for a domain and domain role saved per TabControlID.</summary>
public class Controls_eventsummary : Page
{
    public int TabControlID;
    public string displaydomainrole = "";
    public string domain = "";
    public int dayss = 7;
    /// <summary>0 all, 2 servers, 3 workstations.</summary>
    public int thedomainrole;
    /// <summary>The saved settings; null before the first save.</summary>
    public NameValueCollection State;
    public DataTable result = new DataTable();
    protected TextBox txtdomain;
    protected DropDownList domainrole;
    protected TextBox days;
    protected Button save;

    protected void Page_Load(object sender, EventArgs e)
    {
        TabControlID = WidgetSettings.TabControlID();
        // The option values 0, 2 and 3 must match thedomainrole and the @role cases of the query
        // below.
        domainrole.Items.Add(new ListItem(Tr.Do("All", new object[0]), "0"));
        domainrole.Items.Add(new ListItem(Tr.Do("Servers", new object[0]), "2"));
        domainrole.Items.Add(new ListItem(Tr.Do("Workstations", new object[0]), "3"));
        save.Text = Tr.Do("Save Settings", new object[0]);
        // A non-numeric day count skips the save and keeps the stored settings.
        if (IsPostBack && int.TryParse(days.Text, out _))
        {
            NameValueCollection posted = WidgetSettings.New();
            posted["domain"] = txtdomain.Text.Trim();
            posted["domainrole"] = Request.Form[domainrole.UniqueID];
            posted["days"] = days.Text;
            WidgetSettings.Save(TabControlID, posted);
        }
        State = WidgetSettings.Load(TabControlID);
        if (State != null)
        {
            domain = State["domain"];
            // Convert.ToInt32 turns a missing value into 0, so an absent domainrole means all and
            // an absent days value means 0 days.
            thedomainrole = Convert.ToInt32(State["domainrole"]);
            dayss = Convert.ToInt32(State["days"]);
        }
        txtdomain.Text = domain;
        domainrole.SelectedValue = thedomainrole.ToString();
        days.Text = dayss.ToString();
        if (thedomainrole != 0)
            displaydomainrole = domainrole.SelectedItem.Text;
        if (State == null)
            return;
        // An empty domain matches every domain. Role 2 keeps Domainrole above 1 and role 3 keeps
        // it below 2, and because of the left join an asset without a tblComputersystem row passes
        // only role 0. With 7 days, @since is now minus seven days.
        result = DB.ExecuteDataset("SELECT tblNtlogSource.Sourcename, tblNtlogSource.SourcenameID, tblNtlog.Eventtype, COUNT(tblNtlog.EventlogID) AS Total " +
            "FROM tblNtlog INNER JOIN tblNtlogSource ON tblNtlog.SourcenameID = tblNtlogSource.SourcenameID " +
            "INNER JOIN tblAssets ON tblNtlog.AssetID = tblAssets.AssetID " +
            "LEFT OUTER JOIN tblComputersystem ON tblAssets.AssetID = tblComputersystem.AssetID " +
            "WHERE tblNtlog.TimeGenerated > @since AND (@domain = '' OR tblAssets.Domain = @domain) " +
            "AND (@role = 0 OR (@role = 2 AND tblComputersystem.Domainrole > 1) OR (@role = 3 AND tblComputersystem.Domainrole < 2)) " +
            "GROUP BY tblNtlogSource.Sourcename, tblNtlogSource.SourcenameID, tblNtlog.Eventtype ORDER BY Total DESC", true,
            DB.NewDBParameter("@since", DateTime.Now.AddDays(-dayss)), DB.NewDBParameter("@domain", domain),
            DB.NewDBParameter("@role", thedomainrole));
    }
}
