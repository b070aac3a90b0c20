// Stand-in for Microsoft SQL Server: an ADO.NET provider that keeps the data in an SQLite file
// (Mono.Data.Sqlite) and runs the T-SQL that the program sends, translating what SQLite lacks.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();
        public override DbConnection CreateConnection() => new StandInConnection();
        public override DbCommand CreateCommand() => new StandInCommand();
        public override DbParameter CreateParameter() => new SqliteParameter();
        public override DbDataAdapter CreateDataAdapter() => new StandInDataAdapter();
        public override DbCommandBuilder CreateCommandBuilder() => new StandInCommandBuilder();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();

        /// <summary>Creates the database of a connection string from a schema file: SqlServerStandIn.exe "connection string" schema.sql</summary>
        public static int Main(string[] args)
        {
            using (var con = new StandInConnection { ConnectionString = args[0] })
            {
                if (File.Exists(con.FileName)) return 0;
                Directory.CreateDirectory(Path.GetDirectoryName(con.FileName));
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(args[1]);
                    cmd.ExecuteNonQuery();
                }
                Console.WriteLine("created " + con.FileName);
            }
            return 0;
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        private string connectionString = "";
        internal readonly SqliteConnection Inner = new SqliteConnection();
        internal string Catalog { get; private set; } = "";
        internal string FileName { get; private set; } = "";

        public override string ConnectionString
        {
            get => connectionString;
            set
            {
                connectionString = value ?? "";
                var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                Catalog = (b.TryGetValue("Initial Catalog", out var c) || b.TryGetValue("Database", out c)) ? c.ToString() : "master";
                FileName = Path.Combine(DataDirectory(), Catalog + ".db");
                Inner.ConnectionString = "Data Source=" + FileName + ";Version=3;Default Timeout=30";
            }
        }

        /// <summary>
        /// The folder of the environment variable SQLSERVER_STANDIN_DATA, else the site's App_Data,
        /// else the DataDirectory setting (relative to the program), else the program's folder.
        /// </summary>
        private static string DataDirectory()
        {
            var dir = Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_DATA") ?? AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? ConfigurationManager.AppSettings["DataDirectory"] ?? "";
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir));
        }

        public override string Database => Catalog;
        public override string DataSource => FileName;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();
        public override void Close() => Inner.Close();
        public override void Open()
        {
            Inner.Open();
            using (var c = Inner.CreateCommand()) { c.CommandText = "PRAGMA busy_timeout = 30000"; c.ExecuteNonQuery(); }
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction();
        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };
        /// <summary>The collection, without SQLite's own tables.</summary>
        public override DataTable GetSchema(string collectionName)
        {
            var schema = Inner.GetSchema(collectionName);
            if (schema.Columns.Contains("TABLE_NAME"))
                foreach (var row in schema.Select("TABLE_NAME LIKE 'sqlite_%'")) schema.Rows.Remove(row);
            return schema;
        }
        public override DataTable GetSchema() => Inner.GetSchema();
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    public sealed class StandInCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private StandInConnection connection;

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbConnection DbConnection
        {
            get => connection;
            set { connection = (StandInConnection)value; inner.Connection = connection?.Inner; }
        }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (SqliteTransaction)value; }
        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqliteParameter();

        private SqliteCommand Translated()
        {
            inner.CommandText = TSql.Translate(CommandType == CommandType.StoredProcedure ? "execute " + CommandText : CommandText);
            if (inner.CommandText.Contains("@standin_catalog") && !inner.Parameters.Contains("@standin_catalog"))
                inner.Parameters.Add(new SqliteParameter("@standin_catalog", connection.Catalog));
            if (inner.CommandText.Contains("@standin_server") && !inner.Parameters.Contains("@standin_server"))
                inner.Parameters.Add(new SqliteParameter("@standin_server", Environment.MachineName));
            return inner;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => new StandInDataReader(Translated().ExecuteReader(behavior));
        public override int ExecuteNonQuery() => Translated().ExecuteNonQuery();
        public override object ExecuteScalar()
        {
            using (var reader = ExecuteDbDataReader(CommandBehavior.Default))
                return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
        }
    }

    /// <summary>The T-SQL that the program uses and SQLite lacks.</summary>
    internal static class TSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase;
        private const string Literal = @"('(?:[^']|'')*')";

        public static string Translate(string sql)
        {
            var t = sql.Trim().TrimEnd(';');
            if (Regex.IsMatch(t, @"^exec(ute)?\s+sp_spaceused$", I))
                return "SELECT @standin_catalog AS database_name, " +
                       "printf('%.2f MB', (SELECT page_count FROM pragma_page_count()) * (SELECT page_size FROM pragma_page_size()) / 1048576.0) AS database_size, " +
                       "printf('%.2f MB', (SELECT freelist_count FROM pragma_freelist_count()) * (SELECT page_size FROM pragma_page_size()) / 1048576.0) AS [unallocated space]";
            t = Regex.Replace(t, @"@@version", "('Microsoft SQL Server stand-in on SQLite ' || sqlite_version())", I);
            t = Regex.Replace(t, @"\bSERVERPROPERTY\s*\(\s*'ServerName'\s*\)", "@standin_server", I);
            t = Regex.Replace(t, @";?\s*\bSET\s+IDENTITY_INSERT\s+\w+\s+(ON|OFF)\b\s*;?", "", I);
            t = Regex.Replace(t, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", I);
            t = Regex.Replace(t, @"\bGETDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')", I);
            t = Regex.Replace(t, @"\bISNULL\s*\(", "ifnull(", I);
            t = Regex.Replace(t, @"\blen\s*\(", "length(", I);
            t = Regex.Replace(t, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT NULL)?\s+PRIMARY KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", I);
            var top = Regex.Match(t, @"^(select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s+", I);
            if (top.Success) t = top.Groups[1].Value + t.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            t = Regex.Replace(t, Literal + @"\s*\+", "$1 ||");
            t = Regex.Replace(t, @"\+\s*" + Literal, "|| $1");
            return t;
        }
    }

    /// <summary>Returns values typed as SQL Server does: int for int columns, identities and untyped integers such as COUNT.</summary>
    public sealed class StandInDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;
        public StandInDataReader(SqliteDataReader inner) { this.inner = inner; }

        private bool IsInt(int i)
        {
            var declared = inner.GetDataTypeName(i);
            return string.IsNullOrEmpty(declared) || declared.Equals("integer", StringComparison.OrdinalIgnoreCase) || declared.Equals("int", StringComparison.OrdinalIgnoreCase);
        }
        public override object GetValue(int ordinal)
        {
            var v = inner.GetValue(ordinal);
            return v is long l && l >= int.MinValue && l <= int.MaxValue && IsInt(ordinal) ? (int)l : v;
        }
        public override Type GetFieldType(int ordinal)
        {
            var t = inner.GetFieldType(ordinal);
            return t == typeof(long) && IsInt(ordinal) ? typeof(int) : t;
        }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => inner.Depth;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int RecordsAffected => inner.RecordsAffected;
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(GetValue(ordinal));
        public override byte GetByte(int ordinal) => inner.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => inner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => inner.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => inner.GetDouble(ordinal);
        public override float GetFloat(int ordinal) => inner.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => inner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => inner.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => Convert.ToInt32(GetValue(ordinal));
        public override long GetInt64(int ordinal) => inner.GetInt64(ordinal);
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override string GetString(int ordinal) => inner.GetString(ordinal);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override bool NextResult() => inner.NextResult();
        public override bool Read() => inner.Read();
        public override void Close() => inner.Close();
        public override DataTable GetSchemaTable()
        {
            var schema = inner.GetSchemaTable();
            schema.Columns["DataType"].ReadOnly = false;
            for (int i = 0; i < schema.Rows.Count; i++) schema.Rows[i]["DataType"] = GetFieldType(i);
            return schema;
        }
        public override System.Collections.IEnumerator GetEnumerator() => new DbEnumerator(this);
    }

    public sealed class StandInDataAdapter : DbDataAdapter
    {
        public event EventHandler<RowUpdatingEventArgs> RowUpdating;
        protected override void OnRowUpdating(RowUpdatingEventArgs value) => RowUpdating?.Invoke(this, value);
    }

    public sealed class StandInCommandBuilder : DbCommandBuilder
    {
        public StandInCommandBuilder() { QuotePrefix = "["; QuoteSuffix = "]"; }
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) => "@p" + parameterOrdinal;
        protected override string GetParameterName(string parameterName) => "@" + parameterName;
        protected override string GetParameterPlaceholder(int parameterOrdinal) => "@p" + parameterOrdinal;
        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var a = (StandInDataAdapter)adapter;
            if (adapter == DataAdapter) a.RowUpdating -= Handler; else a.RowUpdating += Handler;
        }
        private void Handler(object sender, RowUpdatingEventArgs e) => RowUpdatingHandler(e);
    }
}
