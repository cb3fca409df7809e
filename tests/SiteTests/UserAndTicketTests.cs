/*
 * Checks the user page, its edit mode and an asset's ticket list against one fixed set of
 * directory, logon, relation type and helpdesk rows. The constructor rebuilds those rows before
 * each test. The four users differ only in rights, which decide what each page shows or whether it
 * redirects to access denied.
 */
using System.Text.RegularExpressions;

namespace SiteTests;

public class UserAndTicketTests
{
    public UserAndTicketTests()
    {
        // Three tickets on one asset sit on consecutive days: 9700 in team 9700, 9701 in team 9701
        // and 9702 in no team, and agent 9700 belongs only to team 9700. Relation type IDs run
        // opposite to their names, Zz at 9700 and Aa at 9701.
        Site.Sql("DELETE FROM tblADusers WHERE ADObjectID IN (9700, 9701); DELETE FROM tblCPlogoninfo WHERE Username = 'tuser9700';" +
                 "DELETE FROM tblAssets WHERE AssetID = 9700; DELETE FROM tsysAssetRelationTypes WHERE RelationTypeID IN (9700, 9701);" +
                 "DELETE FROM htblusers WHERE userid = 9700; DELETE FROM htblticketstates WHERE ticketstateid = 9700; DELETE FROM htbltickettypes WHERE tickettypeid = 9700;" +
                 "DELETE FROM htblticket WHERE ticketid IN (9700, 9701, 9702); DELETE FROM htblticketasset WHERE ticketid IN (9700, 9701, 9702);" +
                 "DELETE FROM htblticketteam WHERE ticketid IN (9700, 9701, 9702); DELETE FROM htblagentteam WHERE agentid = 9700;" +
                 "INSERT INTO tblAssets (AssetID, AssetName, Domain) VALUES (9700, 'PC-9700', 'TST');" +
                 "INSERT INTO tblADusers (ADObjectID, Username, Userdomain, Displayname, Department, ManagerADObjectID) VALUES" +
                 " (9700, 'tuser9700', 'TST', 'Tess Tuser', 'Testing', 9701), (9701, 'tboss9700', 'TST', 'Bob Boss', 'Testing', NULL);" +
                 "INSERT INTO tblCPlogoninfo (AssetID, Username, Domain, logontime) VALUES (9700, 'tuser9700', 'TST', '2026-03-04 05:06:00');" +
                 "INSERT INTO tsysAssetRelationTypes (RelationTypeID, Name, ReverseName, RelationTypeIcon16) VALUES (9700, 'Zz rel', 'Zz reverse', 'z.png'), (9701, 'Aa rel', 'Aa reverse', 'a.png');" +
                 "INSERT INTO htblusers (userid, name, username, userdomain) VALUES (9700, 'Tess Tuser', 'tuser9700', 'TST');" +
                 "INSERT INTO htblticketstates (ticketstateid, statename, color) VALUES (9700, 'Waiting9700', '#000');" +
                 "INSERT INTO htbltickettypes (tickettypeid, typename, icon) VALUES (9700, 'Fault9700', 'f.png');" +
                 "INSERT INTO htblticket (ticketid, subject, fromuserid, ticketstateid, tickettypeid, date) VALUES" +
                 " (9700, 'Team ticket', 9700, 9700, 9700, '2026-03-05 10:00:00'), (9701, 'Other team ticket', 9700, 9700, 9700, '2026-03-06 10:00:00'), (9702, 'No team ticket', 9700, 9700, 9700, '2026-03-07 10:00:00');" +
                 "INSERT INTO htblticketasset (ticketid, assetid) VALUES (9700, 9700), (9701, 9700), (9702, 9700);" +
                 "INSERT INTO htblticketteam (ticketid, teamid) VALUES (9700, 9700), (9701, 9701);" +
                 "INSERT INTO htblagentteam (agentid, teamid) VALUES (9700, 9700);");
        // ticketagent and ticketall differ only by RestrictTeamRead; ticketnobody lacks
        // ReadOnlyEnabled; useredit alone has RedirectUsers.
        Site.User("ticketagent", 9700, "ReadOnlyEnabled", "RestrictTeamRead");
        Site.User("ticketall", 9700, "ReadOnlyEnabled");
        Site.User("ticketnobody", 9700, "Assets_View");
        Site.User("useredit", null, "ReadOnlyEnabled", "RedirectUsers");
    }

    [Fact]
    public void UserPageShowsDetailsLogonComputersAndTickets()
    {
        var page = Site.Get("ticketagent", "user.aspx?username=tuser9700&userdomain=TST");
        Assert.Equal(System.Net.HttpStatusCode.OK, page.Status);
        Assert.Matches(new Regex("<title>\\s*Tess Tuser"), page.Body);
        Assert.Contains("Testing", page.Body);
        Assert.Contains("Bob Boss", page.Body);
        // The logon time appears in the yyyy-MM-dd HH:mm format that Site.User stores for every
        // user.
        Assert.Matches(new Regex("AssetID=9700\">PC-9700</a></td><td>2026-03-04 05:06"), page.Body);
        // Newest first: 9702, then 9701, then 9700. The case-sensitive "Team ticket" matches only
        // ticket 9700, and RestrictTeamRead hides none of them on this page.
        Assert.Matches(new Regex("No team ticket.*Waiting9700.*Fault9700.*Other team ticket.*Team ticket", RegexOptions.Singleline), page.Body);
        Assert.DoesNotContain("Zz reverse", page.Body);
    }

    [Fact]
    public void EditModeListsRelationTypesByNameOnlyWithRedirectUsers()
    {
        var page = Site.Get("useredit", "user.aspx?username=tuser9700&userdomain=TST&edit=1");
        // The reverse names are sorted by name, so Aa comes before Zz even though its ID is
        // higher.
        Assert.Matches(new Regex("a.png\" alt=\"\" /> Aa reverse.*z.png\" alt=\"\" /> Zz reverse", RegexOptions.Singleline), page.Body);
        Assert.True(Site.Get("ticketagent", "user.aspx?username=tuser9700&userdomain=TST&edit=1").Denied);
    }

    [Fact]
    public void AssetTicketsAreLimitedToTheAgentsTeamsWithRestrictTeamRead()
    {
        var team = Site.Get("ticketagent", "AssetTickets.aspx?AssetID=9700");
        // The team ticket's state, type and requester must fill the cells that follow its link.
        Assert.Matches(new Regex("Team ticket</a></td>\\s*<td[^>]*>Waiting9700</td>\\s*<td>.*Fault9700</td>\\s*<td>.*Tess Tuser", RegexOptions.Singleline), team.Body);
        Assert.DoesNotContain("Other team ticket", team.Body);
        Assert.DoesNotContain("No team ticket", team.Body);
        var all = Site.Get("ticketall", "AssetTickets.aspx?AssetID=9700");
        // Without RestrictTeamRead, all three tickets are listed, each link matching once.
        Assert.Equal(3, Regex.Matches(all.Body, "tid=970[012]").Count);
        // Assets_View without ReadOnlyEnabled is not enough for the ticket list.
        Assert.True(Site.Get("ticketnobody", "AssetTickets.aspx?AssetID=9700").Denied);
    }

    [Fact]
    public void WizardDashboardEditAndEditReportOpen()
    {
        var wizard = Site.Get("ticketagent", "wizard.aspx");
        Assert.Contains("id=\"frmwizard\"", wizard.Body);
        Assert.Contains("no-cache", wizard.Response.Headers.CacheControl!.ToString());
        Assert.Equal(System.Net.HttpStatusCode.OK, Site.Get("ticketagent", "dashboard_edit.aspx").Status);
        Assert.Contains("id=\"querybuilder\"", Site.Get("ticketagent", "editreport.aspx").Body);
    }
}
