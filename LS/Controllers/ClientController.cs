using System;
using System.Data;
using System.Web;
using System.Web.Caching;
using LS.Models;

namespace LS.Controllers
{
    public static class ClientController
    {
        /// <summary>The helpdesk client, kept a minute in the application cache; null when there is no such client.</summary>
        public static ClientModel GetCachedClient(int id)
        {
            string key = "LS.Client." + id;
            ClientModel client = HttpRuntime.Cache[key] as ClientModel;
            if (client == null)
            {
                DataTable rows = DB.ExecuteDataset("SELECT name FROM htblusers WHERE userid = @id", true, DB.NewDBParameter("@id", id));
                if (rows.Rows.Count == 0)
                    return null;
                client = new ClientModel { Name = Utils.FixDbNull<string>(rows.Rows[0]["name"]) };
                HttpRuntime.Cache.Insert(key, client, null, DateTime.UtcNow.AddSeconds(60), Cache.NoSlidingExpiration);
            }
            return client;
        }
    }
}
