/*
 * Fills one asset's hover card through ref arguments. It parses AssetID from the request and reads
 * the asset row, and it stops there when no row matches. Otherwise it sets the type, subtype,
 * location flag and icon. It then loads the relations, logons, helpdesk notes and subscribers, and
 * counts children, tickets, comments, documents, deployments and queued scans. It also shows or
 * hides the page's two relation sections. Each count runs its own query through Count.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace LS.WS
{
    /// <summary>The data of the asset hover card (hoverasset.aspx?AssetID=N).</summary>
    public static class HoverAsset
    {
        public static void Load(object sender, EventArgs e, ref DataTable DsAsset, ref int children, ref int type, ref DataTable lastlogon, ref int assetid,
            ref DataTable dsAssetRelations, ref int tasks, ref int notes, ref int agentnotes, ref string[] metroimgs, ref string lastnote,
            ref DataTable subscribers, ref int subtype, ref HtmlGenericControl assetrelationsdiv, ref HtmlGenericControl userrelationsdiv,
            ref Repeater relationsrepeateruser, ref int comments, ref int docs, ref int deploym, ref bool showpriority, ref bool inlocation)
        {
            // A missing or non-numeric AssetID leaves assetid at 0, and the asset query runs for
            // id 0.
            int.TryParse(HttpContext.Current.Request["AssetID"], out assetid);
            IDbDataParameter id = DB.NewDBParameter("@assetid", assetid);

            DsAsset = DB.ExecuteDataset(@"SELECT tblAssets.*, tsysAssetTypes.AssetTypename, tsysAssetTypes.AssetTypeIcon, tblAssetCustom.Location
                FROM tblAssets LEFT OUTER JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
                LEFT OUTER JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID WHERE tblAssets.AssetID = @assetid", true, id);
            // With no asset row, every other ref argument keeps the value the caller passed in.
            if (DsAsset.Rows.Count == 0)
                return;
            DataRow asset = DsAsset.Rows[0];
            type = Utils.FixDbNull<int>(asset["Assettype"]);
            subtype = Utils.FixDbNull<int>(asset["AssetSubtype"]);
            // True when the asset's Location is non-empty after trimming. A NULL Location, or no
            // custom row at all, gives false.
            inlocation = General.MakeTextok(asset["Location"]) != "";
            metroimgs = new[] { General.PathPrefix() + "images/assettypes/" + General.MakeTextok(asset["AssetTypeIcon"]) };

            // Counts only the relations where the asset is the parent. dsAssetRelations below also
            // holds the relations where it is the child.
            children = Count("SELECT COUNT(*) FROM tblAssetRelations WHERE ParentAssetID = @assetid", assetid);
            lastlogon = DB.ExecuteDataset("SELECT Username, Userdomain, Logontime FROM tblAssetLogons WHERE AssetID = @assetid ORDER BY Logontime DESC", true,
                DB.NewDBParameter("@assetid", assetid));

            // Asset relations both ways, each with the other asset's name; user relations in their own repeater.
            dsAssetRelations = DB.ExecuteDataset(@"SELECT tblAssetRelations.*, tblAssets.AssetID AS RelatedAssetID, tblAssets.AssetName AS RelatedAssetName
                FROM tblAssetRelations INNER JOIN tblAssets ON tblAssets.AssetID = CASE WHEN tblAssetRelations.ParentAssetID = @assetid
                THEN tblAssetRelations.ChildAssetID ELSE tblAssetRelations.ParentAssetID END
                WHERE tblAssetRelations.ParentAssetID = @assetid OR tblAssetRelations.ChildAssetID = @assetid", true, DB.NewDBParameter("@assetid", assetid));
            assetrelationsdiv.Visible = dsAssetRelations.Rows.Count > 0;
            DataTable userrelations = DB.ExecuteDataset("SELECT Username, Userdomain, RelationType FROM tblAssetUserRelations WHERE AssetID = @assetid ORDER BY Username", true,
                DB.NewDBParameter("@assetid", assetid));
            relationsrepeateruser.DataSource = userrelations;
            // An empty table binds no items and also hides the user relations section below.
            relationsrepeateruser.DataBind();
            userrelationsdiv.Visible = userrelations.Rows.Count > 0;

            // Helpdesk tickets on the asset and their notes: notetype 2 is an agent-only note.
            tasks = Count("SELECT COUNT(*) FROM htblticketasset WHERE assetid = @assetid", assetid);
            DataTable note = DB.ExecuteDataset(@"SELECT htblnotes.notetype, htblnotes.note FROM htblnotes INNER JOIN htblticketasset ON htblticketasset.ticketid = htblnotes.ticketid
                WHERE htblticketasset.assetid = @assetid ORDER BY htblnotes.added", true, DB.NewDBParameter("@assetid", assetid));
            // notes and agentnotes are incremented rather than assigned, so they add to the values
            // the caller passed in.
            foreach (DataRow row in note.Rows)
            {
                if (Utils.FixDbNull<int>(row["notetype"]) == 2)
                    agentnotes++;
                else
                    notes++;
                // Rows are ordered by added, so after the loop lastnote holds the newest note's
                // text, with NULL given as empty. With no notes, lastnote keeps its passed-in
                // value.
                lastnote = General.MakeTextok(row["note"]);
            }
            subscribers = DB.ExecuteDataset("SELECT Username FROM tblAssetSubscribers WHERE AssetID = @assetid ORDER BY Username", true, DB.NewDBParameter("@assetid", assetid));

            comments = Count("SELECT COUNT(*) FROM tblAssetComments WHERE AssetID = @assetid", assetid);
            docs = Count("SELECT COUNT(*) FROM tblAssetDocuments WHERE AssetID = @assetid", assetid);
            deploym = Count("SELECT COUNT(*) FROM tblAssetDeployments WHERE AssetID = @assetid", assetid);
            // A scan of the asset waiting in the scanning service's queue.
            showpriority = Count("SELECT COUNT(*) FROM tsysScanQueue WHERE AssetID = @assetid", assetid) > 0;
        }

        static int Count(string sql, int assetid)
        {
            return Convert.ToInt32(DB.ExecuteDataset(sql, true, DB.NewDBParameter("@assetid", assetid)).Rows[0][0]);
        }
    }
}
