using System;
using System.Data;
using System.Web;

namespace LS.WS
{
    /// <summary>The state of the scan that the request asks about (AssetID) in the scanning service's queue (tsysScanQueue).</summary>
    public static class Scanstatus
    {
        /// <summary>Minutes after the scanning server's last sign of life (tsysScanServers) that it counts as down.</summary>
        const int DownAfterMinutes = 5;

        public static void Load(object sender, EventArgs e, out bool inprogress, ref int placeinqueue, ref bool serverdown)
        {
            IDbDataParameter asset = DB.NewDBParameter("@assetid", HttpContext.Current.Request["AssetID"]);
            DataTable scan = DB.ExecuteDataset("SELECT QueueID, Started FROM tsysScanQueue WHERE AssetID = @assetid ORDER BY QueueID", true, asset);
            inprogress = scan.Rows.Count > 0 && scan.Rows[0]["Started"] != DBNull.Value;
            if (scan.Rows.Count > 0 && !inprogress)
                placeinqueue = Convert.ToInt32(DB.ExecuteDataset("SELECT COUNT(*) FROM tsysScanQueue WHERE Started IS NULL AND QueueID <= @queueid", true,
                    DB.NewDBParameter("@queueid", scan.Rows[0]["QueueID"])).Rows[0][0]);
            serverdown = Convert.ToInt32(DB.ExecuteDataset("SELECT COUNT(*) FROM tsysScanServers WHERE LastSeen > @since", true,
                DB.NewDBParameter("@since", DateTime.Now.AddMinutes(-DownAfterMinutes))).Rows[0][0]) == 0;
        }
    }
}
