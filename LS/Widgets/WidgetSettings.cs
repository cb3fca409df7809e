using System;
using System.Collections.Specialized;
using System.Data;
using System.Web;

namespace LS.Widgets
{
    /// <summary>Each dashboard widget's settings (query-string text) and note, stored per TabControlID.</summary>
    public static class WidgetSettings
    {
        /// <summary>The widget that the request addresses.</summary>
        public static int TabControlID()
        {
            return Convert.ToInt32(HttpContext.Current.Request["TabControlID"]);
        }

        /// <summary>A stored column (Settings or Note) of the widget; null when none is stored.</summary>
        public static string Get(int tabControlID, string column)
        {
            DataTable rows = DB.ExecuteDataset("SELECT " + column + " FROM tsysWidgetSettings WHERE TabControlID = @id", true,
                DB.NewDBParameter("@id", tabControlID));
            return rows.Rows.Count == 0 || rows.Rows[0][0] == DBNull.Value ? null : rows.Rows[0][0].ToString();
        }

        public static void Set(int tabControlID, string column, string value)
        {
            if (DB.ExecuteNonQuery("UPDATE tsysWidgetSettings SET " + column + " = @value WHERE TabControlID = @id",
                    DB.NewDBParameter("@value", value), DB.NewDBParameter("@id", tabControlID)) == 0)
                DB.ExecuteNonQuery("INSERT INTO tsysWidgetSettings (TabControlID, " + column + ") VALUES (@id, @value)",
                    DB.NewDBParameter("@id", tabControlID), DB.NewDBParameter("@value", value));
        }

        /// <summary>The saved settings; null before the first save.</summary>
        public static NameValueCollection Load(int tabControlID)
        {
            string settings = Get(tabControlID, "Settings");
            return settings == null ? null : HttpUtility.ParseQueryString(settings);
        }

        public static void Save(int tabControlID, NameValueCollection settings)
        {
            Set(tabControlID, "Settings", settings.ToString());
        }

        public static NameValueCollection New()
        {
            return HttpUtility.ParseQueryString("");
        }
    }
}
