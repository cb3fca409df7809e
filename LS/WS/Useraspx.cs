/*
 * Gathers what the user page shows about one directory user, picked by the username and userdomain
 * request values after General.MakeTextok. The local query helper runs every statement with those
 * same two parameters, so each table is scoped to that name and domain pair. The results fill the
 * caller's out and ref values. The method also builds the actions link, checks for a custom
 * picture and sets the page title.
 */
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI.HtmlControls;

namespace LS.WS
{
    /// <summary>The data of user.aspx: the user that the query string names (username, userdomain).</summary>
    public static class Useraspx
    {
        /// <summary>
        /// Shared tail that the three user queries append to their column lists, so all of them
        /// read the same tblADusers rows.
        /// </summary>
        private const string ADUser = " FROM tblADusers WHERE Username = @username AND Userdomain = @userdomain";

        /// <summary>
        /// Every out and ref value is assigned here, so whatever a caller passes in through a ref
        /// parameter is replaced.
        /// </summary>
        public static void Load(object sender, EventArgs e, out DataTable DsAdvanced, out DataTable DsBasic, out string actionpath,
            out DataTable dsuser, out DataTable logoncomputers, HtmlHead header, ref DataTable DsAssetUserRelations,
            ref bool existsInDatabase, ref DataTable DsADgroups, ref DataTable manager, ref DataTable underlings,
            ref DataTable hduserdata, ref DataTable tickets, ref bool customimg)
        {
            HttpRequest request = HttpContext.Current.Request;
            string username = General.MakeTextok(request["username"]);
            string userdomain = General.MakeTextok(request["userdomain"]);
            // Binds both parameters to every statement, so each SQL text below may refer only to
            // these two parameter names.
            Func<string, DataTable> query = sql => DB.ExecuteDataset(sql, true,
                DB.NewDBParameter("@username", username), DB.NewDBParameter("@userdomain", userdomain));

            dsuser = query("SELECT *" + ADUser);
            existsInDatabase = dsuser.Rows.Count > 0;
            DsBasic = query("SELECT Displayname, Firstname, Lastname, email, Telephone, Mobile, Department, Title" + ADUser);
            DsAdvanced = query("SELECT Company, Office, Description, Lastchanged" + ADUser);
            // Each value is URL-encoded, so a domain such as A&B becomes A%26B and can't split the
            // link's query string.
            actionpath = General.PathPrefix() + "useractions.aspx?username=" + HttpUtility.UrlEncode(username) + "&userdomain=" + HttpUtility.UrlEncode(userdomain);
            logoncomputers = query("SELECT tblAssets.AssetID, tblAssets.AssetName, tblCPlogoninfo.logontime FROM tblCPlogoninfo INNER JOIN tblAssets ON tblAssets.AssetID = tblCPlogoninfo.AssetID " +
                "WHERE tblCPlogoninfo.Username = @username AND tblCPlogoninfo.Domain = @userdomain ORDER BY tblCPlogoninfo.logontime DESC");
            DsAssetUserRelations = query("SELECT tblAssets.AssetID, tblAssets.AssetName, tsysAssetRelationTypes.Name, tsysAssetRelationTypes.RelationTypeIcon16 FROM tblAssetUserRelations " +
                "INNER JOIN tblAssets ON tblAssets.AssetID = tblAssetUserRelations.AssetID INNER JOIN tsysAssetRelationTypes ON tsysAssetRelationTypes.RelationTypeID = tblAssetUserRelations.Type " +
                "WHERE tblAssetUserRelations.Username = @username AND tblAssetUserRelations.Userdomain = @userdomain ORDER BY tblAssets.AssetName");
            // Groups are reached through tblADMembership by ADObjectID, so they need the user's
            // own tblADusers row.
            DsADgroups = query("SELECT tblADGroups.Name, tblADGroups.Domain FROM tblADGroups INNER JOIN tblADMembership ON tblADMembership.ADGroupID = tblADGroups.ADGroupID " +
                "INNER JOIN tblADusers ON tblADusers.ADObjectID = tblADMembership.ADObjectID WHERE tblADusers.Username = @username AND tblADusers.Userdomain = @userdomain ORDER BY tblADGroups.Name");
            // Self-join to the row whose ADObjectID is the user's ManagerADObjectID; the table is
            // empty when no such row exists.
            manager = query("SELECT m.Username, m.Userdomain, m.Displayname FROM tblADusers u INNER JOIN tblADusers m ON m.ADObjectID = u.ManagerADObjectID " +
                "WHERE u.Username = @username AND u.Userdomain = @userdomain");
            underlings = query("SELECT s.Username, s.Userdomain, s.Displayname FROM tblADusers s INNER JOIN tblADusers u ON s.ManagerADObjectID = u.ADObjectID " +
                "WHERE u.Username = @username AND u.Userdomain = @userdomain ORDER BY s.Displayname");
            hduserdata = query("SELECT userid, name, email, telephone FROM htblusers WHERE username = @username AND userdomain = @userdomain");
            // Tickets sent by the helpdesk user with the same name and domain, newest first, with
            // their state and type.
            tickets = query("SELECT htblticket.ticketid, htblticket.subject, htblticket.date, htblticketstates.statename, htblticketstates.color, htbltickettypes.typename " +
                "FROM htblticket INNER JOIN htblusers ON htblusers.userid = htblticket.fromuserid INNER JOIN htblticketstates ON htblticketstates.ticketstateid = htblticket.ticketstateid " +
                "INNER JOIN htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid WHERE htblusers.username = @username AND htblusers.userdomain = @userdomain ORDER BY htblticket.date DESC");
            // A custom picture is a file userimages/<domain>_<username>.jpg under the site root.
            customimg = File.Exists(HttpContext.Current.Server.MapPath("~/userimages/" + userdomain + "_" + username + ".jpg"));
            header.Title = existsInDatabase ? General.MakeTextok(dsuser.Rows[0]["Displayname"]) : userdomain + "\\" + username;
        }
    }
}
