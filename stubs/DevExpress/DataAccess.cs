// Stand-in for DevExpress (not served by any registry here): the data access of
// DevExpress.DataAccess (SqlDataSource, queries, connection parameters, QuerySerializer) and the
// schema types of DevExpress.Xpo.DB. Queries really run on the engine of the connection
// parameters: MySQL through MySql.Data, PostgreSQL through Npgsql, SQL Server through
// System.Data.SqlClient, Oracle through the Oracle.ManagedDataAccess stand-in.
// Result: every Fill and RebuildResultSchema replaces SqlDataSource.Result by a new DataSet that
// holds one DataTable per query, named by the query's Name (bind DataSource = Result, DataMember =
// the query's Name).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Linq;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.Xpo.DB;
using MySql.Data.MySqlClient;
using Npgsql;
using Oracle.ManagedDataAccess.Client;

namespace DevExpress.Xpo.DB
{
    public class DBColumn
    {
        public DBColumn(string name) { Name = name; }
        public string Name { get; set; }
    }

    public class DBTable
    {
        public DBTable(string name) { Name = name; }
        public string Name { get; set; }
        public List<DBColumn> Columns { get; } = new List<DBColumn>();
    }

    public class DBStoredProcedure
    {
        public DBStoredProcedure(string name) { Name = name; }
        public string Name { get; set; }
    }
}

namespace DevExpress.DataAccess.ConnectionParameters
{
    public enum OracleProviderType { ODP }

    /// <summary>Engine of a connection: how to connect, run a command, quote a name and list the schema.</summary>
    public abstract class DataConnectionParametersBase
    {
        internal abstract IDbConnection CreateConnection();
        internal abstract string Quote(string name);
        // information_schema filter (on table_schema) and the SQL giving the default schema.
        internal abstract string SchemaFilter { get; }
        internal abstract string DefaultSchemaSql { get; }
    }

    public class MySqlConnectionParameters : DataConnectionParametersBase
    {
        public MySqlConnectionParameters(string serverName, string databaseName, string userName, string password, int port)
        { ServerName = serverName; DatabaseName = databaseName; UserName = userName; Password = password; Port = port; }
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Port { get; set; }
        internal override IDbConnection CreateConnection() => new MySqlConnection(new MySqlConnectionStringBuilder
        { Server = ServerName, Database = DatabaseName, UserID = UserName, Password = Password, Port = (uint)Port }.ConnectionString);
        internal override string Quote(string name) => "`" + name.Replace("`", "``") + "`";
        internal override string SchemaFilter => "table_schema = DATABASE()";
        internal override string DefaultSchemaSql => "SELECT DATABASE()";
    }

    public class PostgreSqlConnectionParameters : DataConnectionParametersBase
    {
        public PostgreSqlConnectionParameters(string serverName, int port, string databaseName, string userName, string password)
        { ServerName = serverName; Port = port; DatabaseName = databaseName; UserName = userName; Password = password; }
        public string ServerName { get; set; }
        public int Port { get; set; }
        public string DatabaseName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        internal override IDbConnection CreateConnection() => new NpgsqlConnection(new NpgsqlConnectionStringBuilder
        { Host = ServerName, Port = Port, Database = DatabaseName, Username = UserName, Password = Password }.ConnectionString);
        internal override string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
        internal override string SchemaFilter => "table_schema NOT IN ('pg_catalog', 'information_schema')";
        internal override string DefaultSchemaSql => "SELECT current_schema()";
    }

    /// <summary>A full connection string: SQL Server through System.Data.SqlClient.</summary>
    public class CustomStringConnectionParameters : DataConnectionParametersBase
    {
        public CustomStringConnectionParameters(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; set; }
        /// <summary>
        /// Every string opens a SqlConnection in this stub, whereas in DevExpress the XpoProvider
        /// key of a custom string chooses the engine.
        /// </summary>
        internal override IDbConnection CreateConnection() => new SqlConnection(ConnectionString);
        internal override string Quote(string name) => "[" + name.Replace("]", "]]") + "]";
        internal override string SchemaFilter => "1 = 1";
        internal override string DefaultSchemaSql => "SELECT SCHEMA_NAME()";
    }

    /// <summary>Oracle: names are OWNER.TABLE in upper case and are left unquoted.</summary>
    public class OracleConnectionParameters : DataConnectionParametersBase
    {
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public OracleProviderType ProviderType { get; set; }
        internal override IDbConnection CreateConnection() => new OracleConnection(new OracleConnectionStringBuilder
        { DataSource = ServerName, UserID = UserName, Password = Password }.ConnectionString);
        internal override string Quote(string name) => name;
        internal override string SchemaFilter => null;
        internal override string DefaultSchemaSql => null;
    }
}

namespace DevExpress.DataAccess.Sql
{
    public class DBSchema
    {
        public DBSchema(DBTable[] tables, DBTable[] views, DBStoredProcedure[] storedProcedures)
        { Tables = tables; Views = views; StoredProcedures = storedProcedures; }
        public DBTable[] Tables { get; }
        public DBTable[] Views { get; }
        public DBStoredProcedure[] StoredProcedures { get; }
    }

    public class SqlDataConnection
    {
        public SqlDataConnection(DataConnectionParametersBase connectionParameters) { ConnectionParameters = connectionParameters; }
        public DataConnectionParametersBase ConnectionParameters { get; }

        internal IDbConnection Open()
        {
            var cn = ConnectionParameters.CreateConnection();
            try { cn.Open(); }
            catch { cn.Dispose(); throw; }
            return cn;
        }

        internal DataTable Query(IDbConnection cn, string sql, string name = null)
        {
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandText = sql;
                using (var reader = cmd.ExecuteReader())
                {
                    var table = new DataTable(name);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string col = reader.GetName(i);
                        for (int n = 2; col.Length > 0 && table.Columns.Contains(col); n++) col = reader.GetName(i) + n;
                        table.Columns.Add(col, reader.GetFieldType(i));
                    }
                    var values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    return table;
                }
            }
        }

        /// <summary>
        /// Reads the tables and views (with columns) and the stored procedures of the connection's
        /// database. Names outside the default schema are SCHEMA.TABLE; Oracle names always OWNER.TABLE.
        /// </summary>
        public DBSchema GetDBSchema()
        {
            var p = ConnectionParameters;
            bool oracle = p is OracleConnectionParameters;
            using (var cn = Open())
            {
                string defecto = oracle ? null : Convert.ToString(Query(cn, p.DefaultSchemaSql).Rows[0][0]);
                var tablas = oracle
                    ? Query(cn, "SELECT OWNER, TABLE_NAME, 'BASE TABLE' FROM ALL_TABLES ORDER BY OWNER, TABLE_NAME")
                    : Query(cn, $"SELECT table_schema, table_name, table_type FROM information_schema.tables WHERE {p.SchemaFilter} ORDER BY table_schema, table_name");
                var columnas = oracle
                    ? Query(cn, "SELECT OWNER, TABLE_NAME, COLUMN_NAME FROM ALL_TAB_COLUMNS ORDER BY OWNER, TABLE_NAME, COLUMN_ID")
                    : Query(cn, $"SELECT table_schema, table_name, column_name FROM information_schema.columns WHERE {p.SchemaFilter} ORDER BY table_schema, table_name, ordinal_position");
                var sps = oracle ? new DataTable()
                    : Query(cn, $"SELECT routine_schema, routine_name FROM information_schema.routines WHERE routine_type = 'PROCEDURE' AND {p.SchemaFilter.Replace("table_schema", "routine_schema")} ORDER BY routine_schema, routine_name");

                string Nombre(DataRow r)
                {
                    string esquema = Convert.ToString(r[0]), nombre = Convert.ToString(r[1]);
                    if (oracle) return (esquema + "." + nombre).ToUpperInvariant();
                    return esquema == defecto ? nombre : esquema + "." + nombre;
                }

                var porNombre = new Dictionary<string, DBTable>();
                var lista = new List<(DBTable Tabla, bool Vista)>();
                foreach (DataRow r in tablas.Rows)
                {
                    var t = new DBTable(Nombre(r));
                    porNombre[t.Name] = t;
                    lista.Add((t, Convert.ToString(r[2]).IndexOf("VIEW", StringComparison.OrdinalIgnoreCase) >= 0));
                }
                foreach (DataRow r in columnas.Rows)
                    if (porNombre.TryGetValue(Nombre(r), out var t)) t.Columns.Add(new DBColumn(Convert.ToString(r[2])));

                return new DBSchema(
                    lista.Where(x => !x.Vista).Select(x => x.Tabla).ToArray(),
                    lista.Where(x => x.Vista).Select(x => x.Tabla).ToArray(),
                    sps.Rows.Cast<DataRow>().Select(r => new DBStoredProcedure(Nombre(r))).ToArray());
            }
        }
    }

    public abstract class SqlQuery
    {
        public string Name { get; set; }
        /// <summary>The data source whose Queries hold this query (null when in none).</summary>
        public SqlDataSource DataSource { get; internal set; }
    }

    public class CustomSqlQuery : SqlQuery
    {
        public CustomSqlQuery(string name, string sql) { Name = name; Sql = sql; }
        public string Sql { get; set; }
    }

    /// <summary>A table (or view) and its chosen columns; no columns means all the table's columns.</summary>
    public class SelectQuery : SqlQuery
    {
        public SelectQuery(string table, params string[] columns)
        {
            Table = table;
            Name = NameFor(table);
            Columns.AddRange(columns);
        }
        public string Table { get; set; }
        public List<string> Columns { get; } = new List<string>();

        /// <summary>The table's name without its schema: a query name holds no dot.</summary>
        public static string NameFor(string table) => table.Substring(table.LastIndexOf('.') + 1);

        /// <summary>SQL in the dialect of the owning source's engine (ANSI double quotes when in none).</summary>
        public string GetSql(DBSchema schema)
        {
            var p = DataSource?.Connection.ConnectionParameters;
            Func<string, string> quote = p != null ? p.Quote : (Func<string, string>)(n => "\"" + n.Replace("\"", "\"\"") + "\"");
            var columnas = Columns.Count > 0 ? Columns
                : (schema?.Tables ?? new DBTable[0]).Concat(schema?.Views ?? new DBTable[0])
                    .FirstOrDefault(t => t.Name == Table)?.Columns.Select(c => c.Name).ToList() ?? new List<string>();
            string lista = columnas.Count > 0 ? string.Join(", ", columnas.Select(quote)) : "*";
            return $"SELECT {lista} FROM {string.Join(".", Table.Split('.').Select(quote))}";
        }
    }

    public class SqlQueryCollection : Collection<SqlQuery>
    {
        private readonly SqlDataSource _owner;
        internal SqlQueryCollection(SqlDataSource owner) { _owner = owner; }
        protected override void InsertItem(int index, SqlQuery item) { item.DataSource = _owner; base.InsertItem(index, item); }
        protected override void SetItem(int index, SqlQuery item) { this[index].DataSource = null; item.DataSource = _owner; base.SetItem(index, item); }
        protected override void RemoveItem(int index) { this[index].DataSource = null; base.RemoveItem(index); }
        protected override void ClearItems() { foreach (var q in this) q.DataSource = null; base.ClearItems(); }
    }

    public class SqlDataSource : IDisposable
    {
        public SqlDataSource(DataConnectionParametersBase connectionParameters)
        {
            Connection = new SqlDataConnection(connectionParameters);
            Queries = new SqlQueryCollection(this);
        }
        public SqlDataConnection Connection { get; }
        public SqlQueryCollection Queries { get; }
        /// <summary>
        /// A plain DataSet in this stub, where DevExpress exposes a ResultSet.
        /// </summary>
        public DataSet Result { get; private set; } = new DataSet();

        /// <summary>A new Result with one empty table per query name; Fill adds columns and rows.</summary>
        public void RebuildResultSchema()
        {
            // The tables get no columns in this stub, whereas DevExpress fetches each query's
            // column schema without reading rows.
            var ds = new DataSet();
            foreach (var q in Queries) ds.Tables.Add(new DataTable(q.Name));
            Result = ds;
        }

        /// <summary>Opens a connection and runs every query into a new Result.</summary>
        public void Fill()
        {
            var ds = new DataSet();
            using (var cn = Connection.Open())
                foreach (var q in Queries)
                {
                    string sql = q is SelectQuery sq ? sq.GetSql(Connection.GetDBSchema()) : ((CustomSqlQuery)q).Sql;
                    ds.Tables.Add(Connection.Query(cn, sql, q.Name));
                }
            Result = ds;
        }

        public void Dispose() => Result.Dispose();
    }

    /// <summary>Saves a SelectQuery as XML and loads it back.</summary>
    public static class QuerySerializer
    {
        public static XElement SaveToXml(SelectQuery query) =>
            new XElement("SelectQuery", new XAttribute("Name", query.Name ?? ""), new XAttribute("Table", query.Table),
                query.Columns.Select(c => new XElement("Column", new XAttribute("Name", c))));

        public static SelectQuery LoadFromXml(XElement xml)
        {
            string table = (string)xml.Attribute("Table");
            if (xml.Name != "SelectQuery" || string.IsNullOrEmpty(table))
                throw new FormatException("The XML does not describe a SelectQuery.");
            var query = new SelectQuery(table, xml.Elements("Column").Select(c => (string)c.Attribute("Name")).ToArray());
            string name = (string)xml.Attribute("Name");
            if (!string.IsNullOrEmpty(name)) query.Name = name;
            return query;
        }
    }
}
