using System.Data;
using LS.Models;

namespace LS.Controllers
{
    public static class ClientController
    {
        /// <summary>The helpdesk client, kept a minute in the application cache; null when there is no such client.</summary>
        public static ClientModel GetCachedClient(int id)
        {
            return CacheController.Cached("LS.Client." + id, () =>
            {
                DataTable rows = DB.ExecuteDataset("SELECT name FROM htblusers WHERE userid = @id", true, DB.NewDBParameter("@id", id));
                return rows.Rows.Count == 0 ? null : new ClientModel { Name = Utils.FixDbNull<string>(rows.Rows[0]["name"]) };
            });
        }
    }
}
