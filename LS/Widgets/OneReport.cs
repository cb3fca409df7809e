/*
 * Shows the first rows of one saved report query in a dashboard widget. A postback with a numeric
 * row count saves the report, row count and height, and then the settings are reloaded, with 10
 * rows and a height of 200 before any save. The report list is bound from tsysReports, and the
 * saved query fills result with at most top rows.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LS.Widgets
{
    /// <summary>The one-report widget: the first rows of the report (a view in tsysReports) saved for its TabControlID.</summary>
    public static class OneReport
    {
        public static void Load(object sender, EventArgs e, ref HtmlForm WidgetForm, ref int count, ref DataTable dschanges, ref string errormessage,
            ref bool hasassetid, ref bool hasthestate, ref string height, ref DataTable result, ref string title, ref DropDownList report,
            ref TextBox txtheight, ref TextBox txtTop, ref int top)
        {
            int tabControlID = WidgetSettings.TabControlID();
            // Settings are saved only when the row count parses as an integer; otherwise the
            // stored ones stay.
            if (((Control)sender).Page.IsPostBack && int.TryParse(txtTop.Text, out _))
            {
                NameValueCollection posted = WidgetSettings.New();
                posted["report"] = HttpContext.Current.Request.Form[report.UniqueID];
                posted["top"] = txtTop.Text;
                posted["height"] = txtheight.Text;
                WidgetSettings.Save(tabControlID, posted);
            }
            NameValueCollection state = WidgetSettings.Load(tabControlID) ?? HttpUtility.ParseQueryString("top=10&height=200");
            top = Convert.ToInt32(state["top"]);
            height = state["height"];
            txtTop.Text = top.ToString();
            txtheight.Text = height;

            dschanges = DB.ExecuteDataset("SELECT ReportQuery, ReportTitle FROM tsysReports ORDER BY ReportTitle", true);
            report.DataSource = dschanges;
            report.DataValueField = "ReportQuery";
            report.DataTextField = "ReportTitle";
            report.DataBind();

            result = new DataTable();
            // The saved value is the query text itself, since the items carry ReportQuery as their
            // value; with none saved, result stays empty.
            string query = state["report"];
            if (string.IsNullOrEmpty(query))
                return;
            ListItem item = report.Items.FindByValue(query);
            if (item != null)
                item.Selected = true;
            title = item == null ? query : item.Text;
            try
            {
                DataTable rows = DB.ExecuteObject(query, true);
                count = rows.Rows.Count;
                // Clone copies only the columns, and the loop imports the first top rows: top 10
                // of 25 rows gives 10 rows and a count of 25.
                result = rows.Clone();
                for (int i = 0; i < top && i < count; i++)
                    result.ImportRow(rows.Rows[i]);
                hasassetid = rows.Columns.Contains("AssetID");
                hasthestate = rows.Columns.Contains("State");
            }
            catch (Exception ex)
            {
                // A failing query leaves only the error text; result keeps what it held.
                errormessage = ex.Message;
            }
        }
    }
}
