using System.Data;
using System.Data.Common;
using PrineMex.Interfaces;

namespace PrineMex.DL
{
    /// <summary>
    /// The service's database, opened through the ADO.NET provider named beside the connection
    /// string in App.config.
    /// </summary>
    public class DB : IDB
    {
        /// <summary>The database that the start creates.</summary>
        public static IDB Instance { get; set; }

        private readonly DbProviderFactory _factory;
        private readonly string _connectionString;

        public DB(string providerName, string connectionString)
        {
            _factory = DbProviderFactories.GetFactory(providerName);
            _connectionString = connectionString;
        }

        public IDbConnection NewDbConnection()
        {
            var connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            return connection;
        }

        public void OpenConn(IDbConnection connection)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
        }

        public DbDataAdapter NewDbDataAdapter() => _factory.CreateDataAdapter();

        public DbCommand NewDbCommand(string sql, IDbConnection connection)
        {
            var command = _factory.CreateCommand();
            command.CommandText = sql;
            command.Connection = (DbConnection)connection;
            return command;
        }

        public IDbDataParameter NewDBParameter(string name, object value)
        {
            var parameter = _factory.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? System.DBNull.Value;
            return parameter;
        }

        public void AddParameterWithValue(DbCommand command, string name, object value) =>
            command.Parameters.Add(NewDBParameter(name, value));

        public int ExecuteNonQuery(IDbConnection connection, string sql, params IDbDataParameter[] parameters)
        {
            using (var command = Command(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        public int ExecuteInsert(string sql, out int id, params IDbDataParameter[] parameters)
        {
            using (var connection = NewDbConnection())
            {
                OpenConn(connection);
                int rows = ExecuteNonQuery(connection, sql, parameters);
                using (var command = NewDbCommand("SELECT SCOPE_IDENTITY()", connection))
                    id = System.Convert.ToInt32(command.ExecuteScalar());
                return rows;
            }
        }

        public void UpdateDataTable(DbDataAdapter adapter, string section, DataTable table, IDbConnection connection)
        {
            using (var builder = _factory.CreateCommandBuilder())
            {
                builder.DataAdapter = adapter;
                adapter.SelectCommand.Connection = (DbConnection)connection;
                adapter.Update(table);
            }
        }

        /// <summary>Parameters of any provider (ScanProgress also passes SqlParameter) are copied into this provider's.</summary>
        private DbCommand Command(IDbConnection connection, string sql, IDbDataParameter[] parameters)
        {
            var command = NewDbCommand(sql, connection);
            foreach (var parameter in parameters)
                command.Parameters.Add(NewDBParameter(parameter.ParameterName, parameter.Value));
            return command;
        }
    }
}
