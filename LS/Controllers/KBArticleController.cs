/*
 * Reads an article's added and altered dates and its creator and alterer ids through
 * CacheController.Cached, so requests for the same id within a minute reuse one model.
 */
using System;
using System.Data;
using LS.Models;

namespace LS.Controllers
{
    public static class KBArticleController
    {
        /// <summary>The knowledge-base article, kept a minute in the application cache; null when there is none.</summary>
        public static KBArticleModel GetCachedArticle(int id)
        {
            return CacheController.Cached("LS.KBArticle." + id, () =>
            {
                DataTable rows = DB.ExecuteDataset("SELECT added, altered, createdby, alteredby FROM htblknowledgebase WHERE kbid = @id", true, DB.NewDBParameter("@id", id));
                // Returning null keeps a missing article out of the cache, so the next call
                // queries again.
                if (rows.Rows.Count == 0)
                    return null;
                DataRow row = rows.Rows[0];
                // FixDbNull turns a NULL column into DateTime.MinValue or 0.
                return new KBArticleModel
                {
                    Added = Utils.FixDbNull<DateTime>(row["added"]),
                    Altered = Utils.FixDbNull<DateTime>(row["altered"]),
                    CreatedBy = Utils.FixDbNull<int>(row["createdby"]),
                    AlteredBy = Utils.FixDbNull<int>(row["alteredby"])
                };
            });
        }
    }
}
