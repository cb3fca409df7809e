/*
 * Loads the helpdesk tickets linked to one asset into DsTickets, along with the sender's name and
 * account, state name and colour, and ticket type. A read-only role check comes first. For users
 * in the RestrictTeamRead role, a team clause from GetTeamLimitation is appended to the query,
 * with its parameters. The asset id comes from the AssetID request value.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using System.Data;

public partial class AssetTickets : LS.NoViewStatePage, IReadOnlySessionState, IRequiresSessionState
{
    /// <summary>
    /// Null until Page_Load runs; after that it holds the ticket rows for the requested asset.
    /// </summary>
    public DataTable DsTickets; 

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ReadOnlyEnabled);

        // Without RestrictTeamRead, skipCheck is true and the team clause is left out entirely, so
        // every ticket on the asset is returned; with it, only tickets of the agent's teams.
        bool skipCheck = !LS.User.Current().IsInRole(LS.Enums.Permission.RestrictTeamRead);

        // Users who aren't agents get the fixed string "-5" as @agentid.
        string agentId = (LS.User.Current().IsAgent() ? LS.User.Current().AgentID.ToString() : "-5");
        string userId = LS.User.Current().UserID.ToString();

        // Passed by reference starting at 2; its value after the call is not read here.
        int p=2;

        // Element 0 is used as SQL text after the asset filter and element 1 as the parameter list
        // extended below; the list is built and used even when skipCheck drops the clause.
        object[] teamLimitation = LS.WS.HelpdeskActions.GetTeamLimitation(ref p, null, null);
        List<IDbDataParameter> listParam = (List<IDbDataParameter>)teamLimitation[1];

        listParam.Add(LS.DB.NewDBParameter("@agentid", agentId));
        listParam.Add(LS.DB.NewDBParameter("@userid", userId));
        // @p1 takes the raw AssetID request string and is matched against tblAssets.AssetID.
        listParam.Add(LS.DB.NewDBParameter("@p1", Request["AssetID"]));

        // The htblticketteam join stays even without the team clause, and there is no DISTINCT, so
        // a ticket linked to several teams comes back once per team row; the left join to
        // tblADusers keeps tickets whose sender has no matching row, with null Username and
        // Userdomain.
        this.DsTickets = LS.DB.ExecuteDataset(@"SELECT htblticket.ticketid, htblticket.subject, htblusers.name, htblusers.username AS hdusername, htblusers.userdomain AS hduserdomain, tblADusers.Username, tblADusers.Userdomain, htblticket.date,
                                        htblticketstates.statename, htblticketstates.color, htbltickettypes.typename, htbltickettypes.icon, htbltickettypes.tickettypeid
                                        FROM htblusers INNER JOIN htblticketasset INNER JOIN
                                        htblticket ON htblticketasset.ticketid = htblticket.ticketid INNER JOIN
                                        htblticketstates ON htblticketstates.ticketstateid = htblticket.ticketstateid INNER JOIN
                                        htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid INNER JOIN
                                        tblAssets ON htblticketasset.assetid = tblAssets.AssetID ON htblusers.userid = htblticket.fromuserid LEFT OUTER JOIN
                                        tblADusers ON htblusers.username = tblADusers.Username AND htblusers.userdomain = tblADusers.Userdomain LEFT OUTER JOIN
                                        htblticketteam ON htblticketteam.ticketid = htblticket.ticketid WHERE tblAssets.AssetID = @p1 " + (!skipCheck?teamLimitation[0].ToString():""), true, listParam.ToArray());
    }
}
