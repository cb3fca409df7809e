/*
 * Checks the dashboard widgets by seeding rows in the 9500–9599 range, then reading a widget with
 * GET or posting its form through Save. Stored settings are tied to a TabControlID, so later GETs
 * show whether a post saved anything. The constructor clears those rows and any report whose query
 * starts with w95 before each test, then recreates a user with reporting and dashboard rights and
 * one without.
 */
using System.Text.RegularExpressions;

namespace SiteTests;

public class WidgetsTests
{
    public WidgetsTests()
    {
        Site.Sql("DELETE FROM tsysWidgetSettings WHERE TabControlID BETWEEN 9500 AND 9599;" +
                 "DELETE FROM tblAssets WHERE AssetID BETWEEN 9500 AND 9599; DELETE FROM tblAssetCustom WHERE AssetID BETWEEN 9500 AND 9599;" +
                 "DELETE FROM tblOperatingsystem WHERE AssetID BETWEEN 9500 AND 9599; DELETE FROM tblComputersystem WHERE AssetID BETWEEN 9500 AND 9599;" +
                 "DELETE FROM tblNtlog WHERE AssetID BETWEEN 9500 AND 9599; DELETE FROM tblNtlogSource WHERE SourcenameID BETWEEN 9500 AND 9599;" +
                 "DELETE FROM tsysReports WHERE ReportQuery LIKE 'w95%';");
        Site.User("widgetuser", null, "ReadOnlyEnabled", "WebReporting", "ViewDashboard");
        Site.User("widgetnobody", null, "ReadOnlyEnabled");
    }

    /// <summary>
    /// Posts an empty __VIEWSTATE plus alternating name and value arguments, so an odd count
    /// throws; Save(9500, "note.aspx", "txtnote", "new text") sends txtnote=new text to
    /// Widgets/note.aspx?TabControlID=9500 and returns the page the post renders.
    /// </summary>
    static Site.Page Save(int tab, string page, params string[] fields)
    {
        var form = new Dictionary<string, string> { ["__VIEWSTATE"] = "" };
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        return Site.Post("widgetuser", $"Widgets/{page}?TabControlID={tab}", form);
    }

    [Fact]
    public void NoteShowsTheStoredNoteAndAPostSavesIt()
    {
        Site.Sql("INSERT INTO tsysWidgetSettings (TabControlID, Note) VALUES (9500, 'call & check')");
        // The stored ampersand must come back HTML-encoded inside the textarea.
        Assert.Matches(new Regex("<textarea[^>]*name=\"txtnote\"[^>]*>\\s*call &amp; check</textarea>"), Site.Get("widgetuser", "Widgets/note.aspx?TabControlID=9500").Body);
        Save(9500, "note.aspx", "txtnote", "new text");
        // Tab 9501 has no settings row, so this post must create one rather than update one.
        Save(9501, "note.aspx", "txtnote", "first note");
        Assert.Matches(new Regex(">\\s*new text</textarea>"), Site.Get("widgetuser", "Widgets/note.aspx?TabControlID=9500").Body);
        Assert.Matches(new Regex(">\\s*first note</textarea>"), Site.Get("widgetuser", "Widgets/note.aspx?TabControlID=9501").Body);
    }

    [Fact]
    public void DomainOverviewCountsComputersWithAndWithoutOsDataPerDomain()
    {
        // Assets 0–9 go to W95A and 10–13 to W95B; only 0–6 and 10–13 get an OS row, leaving W95A
        // with 7 and 3 and W95B with 4 and 0.
        for (int i = 0; i < 14; i++)
            Site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Domain, Assettype) VALUES (@p0, @p1, @p2, -1); INSERT INTO tblAssetCustom (AssetID, State) VALUES (@p0, 1);" +
                     (i < 7 || i >= 10 ? "INSERT INTO tblOperatingsystem (AssetID) VALUES (@p0);" : ""), 9500 + i, "W95-" + i, i < 10 ? "W95A" : "W95B");
        string body = Site.Get("widgetuser", "Widgets/DomainOverview.aspx").Body;
        Assert.Matches(new Regex(">\\s*W95A</a>\\s*</td>\\s*<td[^>]*>\\s*7\\s*</td>\\s*<td[^>]*>\\s*<span class=\"rred\">\\s*3</span>"), body);
        Assert.Matches(new Regex(">\\s*W95B</a>\\s*</td>\\s*<td[^>]*>\\s*4\\s*</td>\\s*<td[^>]*>\\s*0\\s*</td>"), body);
        // The totals add up to 11 with OS data and 3 without, and the missing count is again shown
        // in red.
        Assert.Matches(new Regex("<b>Total</b>.*?<b>\\s*11</b>.*?<b>\\s*<span class=\"rred\">\\s*3</span>", RegexOptions.Singleline), body);
    }

    [Fact]
    public void EventSummaryShowsEventsPerSourceForTheSavedDomainRole()
    {
        // The server asset 9520 has error-type events 1, 2 and 30 days old, and the workstation
        // 9521 has one warning-type event a day old.
        Site.Sql("INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES (9520, 'W95-SRV', 'W95E'), (9521, 'W95-PC', 'W95E');" +
                 "INSERT INTO tblComputersystem (AssetID, Domainrole) VALUES (9520, 3), (9521, 1);" +
                 "INSERT INTO tblNtlogSource (SourcenameID, Sourcename) VALUES (9520, 'W95 Disk'), (9521, 'W95 App');" +
                 "INSERT INTO tblNtlog (AssetID, SourcenameID, Eventtype, TimeGenerated) VALUES (9520, 9520, 1, NOW() - INTERVAL 1 DAY)," +
                 " (9520, 9520, 1, NOW() - INTERVAL 2 DAY), (9520, 9520, 1, NOW() - INTERVAL 30 DAY), (9521, 9521, 2, NOW() - INTERVAL 1 DAY)");
        // Role 2 selects the server asset; over 7 days the 30-day event drops out, so the disk
        // source counts 2.
        string body = Save(9502, "eventsummary.aspx", "txtdomain", "W95E", "domainrole", "2", "days", "7").Body;
        Assert.Matches(new Regex("<script type=\"text/javascript\">\\s*var data;"), body);
        Assert.Contains("[\"W95 Disk\", 2]", body);
        Assert.DoesNotContain("W95 App", body);
        Assert.Contains("images/error.png", body);
        Assert.Contains("report.aspx?det=Web50geteventsummaryServ&title=Event Summary&@lastdays=7&@sourcenameid=9520\"", body);

        // Role 3 selects the workstation instead, which swaps the source, the icon and the report
        // name.
        body = Save(9502, "eventsummary.aspx", "txtdomain", "W95E", "domainrole", "3", "days", "7").Body;
        Assert.Contains("[\"W95 App\", 1]", body);
        Assert.DoesNotContain("W95 Disk", body);
        Assert.Contains("images/warning.png", body);
        Assert.Contains("det=Web50geteventsummaryWork&title=Event Summary&@lastdays=7&@sourcenameid=9521\"", body);

        Save(9502, "eventsummary.aspx", "txtdomain", "W95E", "domainrole", "0", "days", "60");
        // A plain GET after the save shows that domain, role 0 and 60 days were stored; 60 days
        // takes in all three disk events.
        body = Site.Get("widgetuser", "Widgets/eventsummary.aspx?TabControlID=9502").Body;
        Assert.Contains("Event Summary W95E (60 days)", body);
        Assert.Contains("[\"W95 Disk\", 3]", body);
        Assert.Contains("det=Web50geteventsummaryAll&title=Event Summary&@lastdays=60&@sourcenameid=9521\"", body);
    }

    [Fact]
    public void EventSummaryWithoutEventsOrSettingsShowsItsNotices()
    {
        // Before any settings exist, the widget shows its no-results block but not the
        // empty-events notice.
        string before = Site.Get("widgetuser", "Widgets/eventsummary.aspx?TabControlID=9503").Body;
        Assert.Contains("Widget_noresults", before);
        Assert.DoesNotContain("No events found!!!", before);
        Assert.Contains("No events found!!!", Save(9503, "eventsummary.aspx", "txtdomain", "W95NONE", "domainrole", "0", "days", "7").Body);
    }

    [Fact]
    public void OneReportShowsTheSavedReportsFirstRowsAndSavesSettings()
    {
        Site.Sql("CREATE OR REPLACE VIEW w95report AS SELECT AssetID, AssetName FROM tblAssets WHERE AssetName LIKE 'W95R%';" +
                 "INSERT INTO tblAssets (AssetID, AssetName) VALUES (9530, 'W95R-1'), (9531, 'W95R-2'), (9532, 'W95R-3');" +
                 "INSERT INTO tsysReports (ReportQuery, ReportTitle) VALUES ('w95report', 'W95 assets'), ('w95missing', 'W95 missing');" +
                 "INSERT INTO tsysWidgetSettings (TabControlID, Settings) VALUES (9504, 'report=w95report&top=2&height=150')");
        string body = Site.Get("widgetuser", "Widgets/onereport.aspx?TabControlID=9504").Body;
        Assert.Contains("<h3>W95 assets</h3>", body);
        Assert.Equal(2, Regex.Matches(body, "<td>W95R-").Count);
        // Two of the three view rows are shown, and the count reads shown over total.
        Assert.Contains("<p>2 / 3</p>", body);
        Assert.Contains("value=\"Save Settings\"", body);

        Save(9504, "onereport.aspx", "onereport$report", "w95report", "onereport$txtTop", "5", "onereport$txtheight", "150");
        body = Site.Get("widgetuser", "Widgets/onereport.aspx?TabControlID=9504").Body;
        // A top of 5 shows all three rows, because the view has only three.
        Assert.Equal(3, Regex.Matches(body, "<td>W95R-").Count);
        Assert.Contains("value=\"5\"", body);

        Save(9504, "onereport.aspx", "onereport$report", "w95missing", "onereport$txtTop", "5", "onereport$txtheight", "150");
        body = Site.Get("widgetuser", "Widgets/onereport.aspx?TabControlID=9504").Body;
        Assert.Contains("<h3>W95 missing</h3>", body);
        // The missing report shows its title and a no-results paragraph that names its query.
        Assert.Matches(new Regex("Widget_noresults\"><p>.*w95missing"), body);
    }

    [Fact]
    public void APostWithoutAWholeNumberSavesNothing()
    {
        Site.Sql("INSERT INTO tsysWidgetSettings (TabControlID, Settings) VALUES (9505, 'domain=W95K&domainrole=0&days=9'), (9506, 'top=4&height=120')");
        // An empty days value saves nothing: the page keeps 9, and the later GET still shows the
        // old domain, not W95X.
        Assert.Contains("value=\"9\"", Save(9505, "eventsummary.aspx", "txtdomain", "W95X", "domainrole", "0", "days", "").Body);
        Assert.Contains("W95K (9 days)", Site.Get("widgetuser", "Widgets/eventsummary.aspx?TabControlID=9505").Body);
        // Tab 9507 has no stored settings, so a non-numeric days value leaves the form showing 7.
        Assert.Contains("value=\"7\"", Save(9507, "eventsummary.aspx", "txtdomain", "W95X", "domainrole", "0", "days", "x").Body);

        // An empty top keeps 4, and the GET below shows that the posted height of 150 was not
        // stored either.
        Assert.Contains("value=\"4\"", Save(9506, "onereport.aspx", "onereport$txtTop", "", "onereport$txtheight", "150").Body);
        Assert.Contains("value=\"120\"", Site.Get("widgetuser", "Widgets/onereport.aspx?TabControlID=9506").Body);
    }

    [Fact]
    public void UsersWithoutReportingOrDashboardRightsAreRedirected()
    {
        // widgetnobody has neither WebReporting nor ViewDashboard, so both widgets redirect.
        Assert.True(Site.Get("widgetnobody", "Widgets/DomainOverview.aspx").Denied);
        Assert.True(Site.Get("widgetnobody", "Widgets/onereport.aspx?TabControlID=9504").Denied);
    }
}
