/*
 * Every call opens its own connection through the provider factory named by the "db" connection
 * string, and that connection is closed before the call returns. Each call builds a command whose
 * parameters come from an object's properties. The command's results are then copied into a
 * DataTable, or returned as a scalar or as a count of affected rows. MSSQL.GetDataTable simply
 * passes its query to ExecuteDataset.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace LS
{
    /// <summary>
    /// The console's database, opened through the provider named beside the connection string
    /// "db" in web.config. Values go in as parameters: an object whose properties name them.
    /// </summary>
    public static class DB
    {
        public static string ConnectionString => ConfigurationManager.ConnectionStrings["db"].ConnectionString;

        public static DbConnection Open()
        {
            var setting = ConfigurationManager.ConnectionStrings["db"];
            var con = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            con.ConnectionString = setting.ConnectionString;
            // The connection is returned open, and the caller must dispose it.
            con.Open();
            return con;
        }

        private static DbCommand Command(DbConnection con, string sql, object parameters)
        {
            var cmd = con.CreateCommand();
            cmd.CommandText = sql;
            if (parameters != null)
                foreach (var property in parameters.GetType().GetProperties())
                {
                    var p = cmd.CreateParameter();
                    // Each public property becomes a parameter of the same name with "@" in front,
                    // so new { id, target } gives @id and @target.
                    p.ParameterName = "@" + property.Name;
                    // A null property value is sent as DBNull.
                    p.Value = property.GetValue(parameters) ?? System.DBNull.Value;
                    cmd.Parameters.Add(p);
                }
            return cmd;
        }

        public static DataTable ExecuteDataset(string sql, object parameters = null)
        {
            using (var con = Open())
            using (var reader = Command(con, sql, parameters).ExecuteReader())
            {
                var table = new DataTable();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    var name = reader.GetName(i);
                    // A repeated column name gets its index appended: two columns named Name at
                    // positions 0 and 3 become Name and Name3.
                    table.Columns.Add(table.Columns.Contains(name) ? name + i : name, reader.GetFieldType(i));
                }
                // One buffer serves every row, because Rows.Add copies the values into the new
                // row.
                var values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
                return table;
            }
        }

        public static object ExecuteScalar(string sql, object parameters = null)
        {
            using (var con = Open())
                return Command(con, sql, parameters).ExecuteScalar();
        }

        public static int ExecuteNonQuery(string sql, object parameters = null)
        {
            using (var con = Open())
                return Command(con, sql, parameters).ExecuteNonQuery();
        }
    }

    public static class MSSQL
    {
        public static DataTable GetDataTable(string sql) => DB.ExecuteDataset(sql);
    }
}
