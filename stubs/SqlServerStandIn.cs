// Stand-in for SQL Server, which cannot be had here: an ADO.NET DbProviderFactory, registered in the
// configuration, that hands every connection on to MariaDB (started with --sql-mode=MSSQL) through
// MySqlConnector, and rewrites the SQL Server "SELECT TOP n ..." that the program sends into
// "SELECT ... LIMIT n". Everything else goes through unchanged.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace School_Stubs
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(new MySqlConnection()); }
        public override DbCommand CreateCommand() { return new StandInCommand(new MySqlCommand()); }
        public override DbParameter CreateParameter() { return new MySqlParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new StandInDataAdapter(); }

        private static readonly Regex Top = new Regex(@"^(\s*select\s+)top\s+(\d+)\s+(.*?);?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>SELECT TOP n rest  becomes  SELECT rest LIMIT n.</summary>
        public static string Rewrite(string sql)
        {
            Match m = Top.Match(sql ?? "");
            return m.Success ? m.Groups[1].Value + m.Groups[3].Value + " LIMIT " + m.Groups[2].Value : sql;
        }
    }

    internal sealed class StandInDataAdapter : DbDataAdapter
    {
    }

    internal sealed class StandInConnection : DbConnection
    {
        internal readonly MySqlConnection Inner;
        public StandInConnection(MySqlConnection inner) { Inner = inner; }

        public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Inner.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new StandInCommand(Inner.CreateCommand()) { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    internal sealed class StandInCommand : DbCommand
    {
        private readonly MySqlCommand inner;
        private StandInConnection connection;
        public StandInCommand(MySqlCommand inner) { this.inner = inner; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return inner.Transaction; } set { inner.Transaction = (MySqlTransaction)value; } }
        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (StandInConnection)value; inner.Connection = connection == null ? null : connection.Inner; }
        }

        private MySqlCommand Ready() { inner.CommandText = SqlServerStandInFactory.Rewrite(CommandText); return inner; }
        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { Ready().Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }
    }
}
