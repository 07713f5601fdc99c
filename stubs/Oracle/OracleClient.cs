// Stand-in for Oracle.ManagedDataAccess (no build of it for .NET Framework is served here, and no
// Oracle server runs): the connection and command hand every call on to PostgreSQL through Npgsql.
// Data Source is read as host[:port]/database; the database stands in for the Oracle server
// (stubs/Oracle/all_tables.sql creates its ALL_TABLES and ALL_TAB_COLUMNS views).
using System.Data;
using System.Data.Common;
using Npgsql;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Gives the Oracle client types a PostgreSQL back end: the connection rebuilds an Npgsql
    /// string whenever its string is set and forwards its calls, and each command wraps an
    /// NpgsqlCommand bound to its connection's inner Npgsql connection.
    /// </summary>
    public class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { get => Leer("Data Source"); set => this["Data Source"] = value; }
        public string UserID { get => Leer("User Id"); set => this["User Id"] = value; }
        public string Password { get => Leer("Password"); set => this["Password"] = value; }

        private string Leer(string clave) => TryGetValue(clave, out var valor) ? valor?.ToString() : null;
    }

    public class OracleConnection : DbConnection
    {
        private readonly NpgsqlConnection conexion;
        private string cadena;

        public OracleConnection(string connectionString)
        {
            cadena = connectionString;
            conexion = new NpgsqlConnection(ACadenaNpgsql(connectionString));
        }

        internal NpgsqlConnection Npgsql => conexion;

        /// <summary>"host[:port]/database" plus the user and password, as an Npgsql string.</summary>
        private static string ACadenaNpgsql(string connectionString)
        {
            var oracle = new OracleConnectionStringBuilder { ConnectionString = connectionString };
            var origen = oracle.DataSource ?? string.Empty;
            // localhost:5432/qb_oracle gives Host localhost, Port 5432 and Database qb_oracle;
            // with no slash no database is set.
            var barra = origen.IndexOf('/');
            var servidor = barra < 0 ? origen : origen.Substring(0, barra);
            var dosPuntos = servidor.IndexOf(':');
            var npgsql = new NpgsqlConnectionStringBuilder
            {
                Host = dosPuntos < 0 ? servidor : servidor.Substring(0, dosPuntos),
                Username = oracle.UserID,
                Password = oracle.Password
            };
            if (dosPuntos >= 0) npgsql.Port = int.Parse(servidor.Substring(dosPuntos + 1));
            if (barra >= 0) npgsql.Database = origen.Substring(barra + 1);
            return npgsql.ConnectionString;
        }

        public override string ConnectionString { get => cadena; set { cadena = value; conexion.ConnectionString = ACadenaNpgsql(value); } }
        public override string Database => conexion.Database;
        public override string DataSource => new OracleConnectionStringBuilder { ConnectionString = cadena }.DataSource;
        public override string ServerVersion => conexion.ServerVersion;
        public override ConnectionState State => conexion.State;
        public override void Open() => conexion.Open();
        public override void Close() => conexion.Close();
        public override void ChangeDatabase(string databaseName) => conexion.ChangeDatabase(databaseName);
        /// <summary>
        /// Transactions are NpgsqlTransaction objects, not OracleTransaction as in the real client,
        /// matching the cast in the command's DbTransaction setter.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => conexion.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new OracleCommand(string.Empty, this);

        protected override void Dispose(bool disposing)
        {
            if (disposing) conexion.Dispose();
            base.Dispose(disposing);
        }
    }

    public class OracleCommand : DbCommand
    {
        private readonly NpgsqlCommand comando = new NpgsqlCommand();
        private OracleConnection conexion;

        public OracleCommand(string sql, OracleConnection connection)
        {
            comando.CommandText = sql;
            DbConnection = connection;
        }

        public override string CommandText { get => comando.CommandText; set => comando.CommandText = value; }
        public override int CommandTimeout { get => comando.CommandTimeout; set => comando.CommandTimeout = value; }
        public override CommandType CommandType { get => comando.CommandType; set => comando.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => comando.UpdatedRowSource; set => comando.UpdatedRowSource = value; }

        protected override DbConnection DbConnection
        {
            get => conexion;
            set { conexion = (OracleConnection)value; comando.Connection = conexion?.Npgsql; }
        }

        protected override DbParameterCollection DbParameterCollection => comando.Parameters;
        protected override DbTransaction DbTransaction { get => comando.Transaction; set => comando.Transaction = (NpgsqlTransaction)value; }
        public override void Cancel() => comando.Cancel();
        public override void Prepare() => comando.Prepare();
        protected override DbParameter CreateDbParameter() => comando.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => comando.ExecuteReader(behavior);
        public override int ExecuteNonQuery() => comando.ExecuteNonQuery();
        public override object ExecuteScalar() => comando.ExecuteScalar();

        protected override void Dispose(bool disposing)
        {
            if (disposing) comando.Dispose();
            base.Dispose(disposing);
        }
    }
}
