// Stand-in for SQL Server, which can't be had here: an ADO.NET provider factory that hands every
// call on to MariaDB (started with --sql-mode=MSSQL) through MySqlConnector, and gives back 64-bit
// integer columns as Int32, as SQL Server does for COUNT().
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Stubs
{
    public sealed class SqlServerStandIn : DbProviderFactory
    {
        public static readonly SqlServerStandIn Instance = new SqlServerStandIn();

        public override DbConnection CreateConnection() { return new MySqlConnection(); }
        public override DbCommand CreateCommand() { return new MySqlCommand(); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new Int32Adapter(); }

        private sealed class Int32Adapter : DbDataAdapter
        {
            protected override int Fill(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
            {
                if (dataTables.Length == 1 && dataTables[0].Columns.Count == 0)
                {
                    for (int i = 0; i < dataReader.FieldCount; i++)
                    {
                        Type type = dataReader.GetFieldType(i);
                        string name = dataReader.GetName(i);
                        if (!dataTables[0].Columns.Contains(name))
                            dataTables[0].Columns.Add(name, type == typeof(long) || type == typeof(ulong) ? typeof(int) : type);
                    }
                }
                return base.Fill(dataTables, dataReader, startRecord, maxRecords);
            }
        }
    }
}
