using System.Collections.Generic;
using System.Data;

namespace LS.WS
{
    public static class HelpdeskActions
    {
        /// <summary>
        /// The clause (to append to a WHERE) that keeps only tickets of the signed-in agent's teams, and
        /// the list of parameters it needs. The caller adds @agentid; teamTable names the joined ticket-team
        /// table (htblticketteam when null); parameters is the list to add to (a new one when null). The
        /// clause takes no values of its own, so p, the next free @pN number, stays as it is.
        /// </summary>
        public static object[] GetTeamLimitation(ref int p, string teamTable, List<IDbDataParameter> parameters)
        {
            string clause = " AND " + (teamTable ?? "htblticketteam") + ".teamid IN (SELECT htblagentteam.teamid FROM htblagentteam WHERE htblagentteam.agentid = @agentid)";
            return new object[] { clause, parameters ?? new List<IDbDataParameter>() };
        }
    }
}
