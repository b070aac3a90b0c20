using System.Data;
using System.Data.Common;

namespace PrineMex.Interfaces
{
    /// <summary>
    /// The service's database access.
    /// </summary>
    public interface IDB
    {
        IDbConnection NewDbConnection();
        void OpenConn(IDbConnection connection);
        DbDataAdapter NewDbDataAdapter();
        DbCommand NewDbCommand(string sql, IDbConnection connection);
        IDbDataParameter NewDBParameter(string name, object value);
        void AddParameterWithValue(DbCommand command, string name, object value);
        int ExecuteNonQuery(IDbConnection connection, string sql, params IDbDataParameter[] parameters);
        /// <summary>Runs an insert on a connection of its own; <paramref name="id"/> is the new row's identity.</summary>
        int ExecuteInsert(string sql, out int id, params IDbDataParameter[] parameters);
        /// <summary>Writes the added, changed and deleted rows of a table loaded through the adapter.</summary>
        void UpdateDataTable(DbDataAdapter adapter, string section, DataTable table, IDbConnection connection);
    }
}
