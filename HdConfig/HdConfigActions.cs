using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.HtmlControls;

public partial class hdconfig_HdConfigActions : LS.NoViewStatePage
{
    protected HtmlForm alteritemlanguagesfrm;
    protected HtmlForm altertextlanguagesfrm;

    // The column titles of the item being edited, by the request's type; a "dummy" column is
    // stored but not shown for editing.
    protected List<string> cols = new List<string>();

    // Per language id, the item's stored values in column order.
    protected Dictionary<int, List<string>> langdata = new Dictionary<int, List<string>>();

    protected void Page_Load(object sender, EventArgs e)
    {
        switch (Request["type"])
        {
            case "autoclosemessage":
                cols.AddRange(new[] { "dummy", "First message", "Second message" });
                break;
            case "kb":
                cols.AddRange(new[] { "Title", "Text" });
                break;
            case "emailtemplatein":
                cols.AddRange(new[] { "dummy", "Text" });
                break;
        }

        foreach (DataRow row in LS.DB.ExecuteDataset("SELECT languageid, value0, value1, value2 FROM htblitemlanguages WHERE type = @type AND itemid = @id", true,
            LS.DB.NewDBParameter("@type", Request["type"]), LS.DB.NewDBParameter("@id", Request["id"])).Rows)
        {
            langdata[Convert.ToInt32(row["languageid"])] = cols.Select((col, i) => LS.Utils.FixDbNull<string>(row["value" + i])).ToList();
        }
    }
}
