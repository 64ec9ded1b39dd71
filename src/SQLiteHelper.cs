using System;
using System.Data;
using System.Linq;
using Mono.Data.Sqlite;

namespace DataLink
{
    public class SQLiteHelper
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("MyLogger");
        private readonly string connStr;

        public SQLiteHelper(string connStr)
        {
            this.connStr = connStr;
        }

        /// <summary>
        /// SELECT columns FROM table WHERE whereColumns[i] operators[i] values[i], joined by AND.
        /// The values are inlined as the caller passes them, quoting included. A database that
        /// cannot be read gives an empty table, and the error is logged.
        /// </summary>
        public DataTable GetTable(string table, string[] columns, string[] whereColumns, string[] operators, string[] values)
        {
            var dt = new DataTable();
            string sql = "SELECT " + string.Join(",", columns) + " FROM " + table;
            if (whereColumns.Length > 0)
            {
                sql += " WHERE " + string.Join(" AND ", whereColumns.Select((c, i) => c + " " + operators[i] + " " + values[i]));
            }
            try
            {
                using (var conn = new SqliteConnection(connStr))
                using (var adapter = new SqliteDataAdapter(sql, conn))
                {
                    adapter.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
            return dt;
        }
    }
}
