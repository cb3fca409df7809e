using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Caching;
using LS.Enums;
using LS.Models;

namespace LS.Controllers
{
    public static class CacheController
    {
        /// <summary>The cached table of item: Languages gives Dictionary&lt;int, LanguageModel&gt; by language id.</summary>
        public static object GetFromCache(CacheItem item)
        {
            var languages = new Dictionary<int, LanguageModel>();
            foreach (DataRow row in DB.GetDataFromCache(false, 60, "LS.CacheItem." + item, "SELECT languageid, name, enabled FROM htbllanguages ORDER BY languageid").Rows)
                languages[Convert.ToInt32(row["languageid"])] = new LanguageModel { Name = row["name"].ToString(), Enabled = Convert.ToBoolean(row["enabled"]) };
            return languages;
        }

        /// <summary>The object cached under key, loaded and kept a minute when it is not; null (not cached) when load finds none.</summary>
        internal static T Cached<T>(string key, Func<T> load) where T : class
        {
            T value = HttpRuntime.Cache[key] as T;
            if (value == null && (value = load()) != null)
                HttpRuntime.Cache.Insert(key, value, null, DateTime.UtcNow.AddSeconds(60), Cache.NoSlidingExpiration);
            return value;
        }
    }
}
