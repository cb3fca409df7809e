using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Caching;

namespace LS
{
    /// <summary>
    /// Database access over plain ADO.NET: the connection string named "LS" in web.config and the
    /// provider that it names.
    /// </summary>
    public static class DB
    {
        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(ConfigurationManager.ConnectionStrings["LS"].ProviderName); }
        }

        public static IDbConnection Open()
        {
            IDbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = ConfigurationManager.ConnectionStrings["LS"].ConnectionString;
            connection.Open();
            return connection;
        }

        /// <summary>Runs a statement (isText) or a stored procedure and returns its rows.</summary>
        public static DataTable ExecuteDataset(string sql, bool isText, params IDbDataParameter[] parameters)
        {
            using (IDbConnection connection = Open())
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.CommandType = isText ? CommandType.Text : CommandType.StoredProcedure;
                foreach (IDbDataParameter parameter in parameters)
                    command.Parameters.Add(parameter);
                DbDataAdapter adapter = Factory.CreateDataAdapter();
                adapter.SelectCommand = (DbCommand)command;
                DataTable table = new DataTable();
                adapter.Fill(table);
                command.Parameters.Clear();
                return table;
            }
        }

        /// <summary>Runs a statement that returns no rows; gives the number of rows it changed.</summary>
        public static int ExecuteNonQuery(string sql, params IDbDataParameter[] parameters)
        {
            using (IDbConnection connection = Open())
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                foreach (IDbDataParameter parameter in parameters)
                    command.Parameters.Add(parameter);
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a view (isView) or of a stored procedure without parameters.</summary>
        public static DataTable ExecuteObject(string name, bool isView)
        {
            return isView ? ExecuteDataset("SELECT * FROM [" + name.Replace("]", "]]") + "]", true) : ExecuteDataset(name, false);
        }

        public static IDbDataParameter NewDBParameter(string name, object value)
        {
            DbParameter parameter = Factory.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            return parameter;
        }

        /// <summary>The rows of sql, kept in the application cache under key for the given seconds.</summary>
        public static DataTable GetDataFromCache(bool refresh, int seconds, string key, string sql)
        {
            DataTable table = refresh ? null : HttpRuntime.Cache[key] as DataTable;
            if (table == null)
            {
                table = ExecuteDataset(sql, true);
                HttpRuntime.Cache.Insert(key, table, null, DateTime.UtcNow.AddSeconds(seconds), Cache.NoSlidingExpiration);
            }
            return table;
        }
    }
}
