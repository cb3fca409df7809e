/*
 * On each page load, checks a dashboard permission, passes the widget's controls and fields by
 * reference to a shared loader, then sets the save button's label.
 */
using System;

public partial class Controls_onereport : LS.BaseControl {
    public string errormessage = "";

    public Controls_onereport() {
    }

    protected void Page_Load(object sender, EventArgs e) {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewDashboard);
        // Because every argument is passed by ref, the loader can replace these fields outright,
        // not just change their contents.
        LS.Widgets.OneReport.Load(sender, e, ref WidgetForm, ref count, ref dschanges, ref errormessage, ref hasassetid, ref hasthestate, ref height, ref result, ref title, ref report, ref txtheight, ref txtTop, ref top);
        save.Text = LS.Tr.Do("Save Settings", new object[0]);
    }
}
