using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS.Widgets;

/// <summary>The note widget: shows the note stored for its TabControlID; a post of WidgetForm saves txtnote.</summary>
public class Controls_note : Page
{
    public int TabControlID;
    protected TextBox txtnote;
    protected HtmlForm WidgetForm;

    protected void Page_Load(object sender, EventArgs e)
    {
        TabControlID = WidgetSettings.TabControlID();
        if (IsPostBack)
            WidgetSettings.Set(TabControlID, "Note", txtnote.Text);
        else
            txtnote.Text = WidgetSettings.Get(TabControlID, "Note");
    }
}
