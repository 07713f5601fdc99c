/*
 * Builds a connection for the engine named in a ConexionConfig, tests that it can be opened, and
 * lists the databases (or Oracle schemas) on the server. Each public call switches on TipoBDMS and
 * hands off to an engine-specific private method. The connection builders read BDSeleccionada each
 * time they run, so setting it changes every connection built afterwards, including the ones the
 * listing methods open. A static holder lets other classes reach one shared manager.
 */
using MySql.Data.MySqlClient;
using Npgsql;
using Oracle.ManagedDataAccess.Client;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace QueryBuilder.Configuracion
{
    public class ConexionManager
    {
        /// <summary>
        /// Set only in the constructor and never null afterwards, so the switches below can read
        /// TipoBDMS without a null check.
        /// </summary>
        public ConexionConfig configuracion { get; private set; }
        /// <summary>
        /// Used as the initial database for SQL Server, MySQL and PostgreSQL only when it is not
        /// null or empty; otherwise the server's default database applies.
        /// </summary>
        public string BDSeleccionada { get; set; }

        // Las otras clases podran llamar a ConexionActual para obtener la conexion activa
        public static class GlobalManager
        {
            /// <summary>
            /// A single static slot shared by the whole process; it stays null until some caller
            /// assigns a manager.
            /// </summary>
            public static ConexionManager ConexionActual { get; set; }
        }

        /// <summary>
        /// Rejects a null config at once, so that a later call does not fail deep inside one of the
        /// builders.
        /// </summary>
        public ConexionManager(ConexionConfig config)
        {
            configuracion = config ?? throw new ArgumentNullException(nameof(config));
        }


        /// <summary>
        /// Returns a new, unopened connection that the caller owns and must dispose; an engine
        /// value outside the enum throws NotSupportedException.
        /// </summary>
        public IDbConnection ObtenerConexion()
        {
            switch (configuracion.TipoBDMS)
            {
                case TipoBDMS.SQLServer:
                    return ObtenerConexionSqlServer();
                case TipoBDMS.MySQL:
                    return ObtenerConexionMySql();
                case TipoBDMS.PostgreSQL:
                    return ObtenerConexionPostgreSql();
                case TipoBDMS.Oracle:
                    return ObtenerConexionOracle();
                default:
                    throw new NotSupportedException("Tipo de DBMS no soportado.");
            }
        }

        /// <summary>
        /// Always uses SQL Server login with the configured user and password rather than Windows
        /// authentication.
        /// </summary>
        private SqlConnection ObtenerConexionSqlServer()
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = ResolverDataSourceSqlServer(configuracion.Servidor),
                UserID = configuracion.Usuario,
                Password = configuracion.Contraseña,
                IntegratedSecurity = false
            };

            if (!string.IsNullOrEmpty(BDSeleccionada))
            {
                builder.InitialCatalog = BDSeleccionada;
            }

            return new SqlConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Example: Servidor "db01" with Puerto 1500 gives "db01,1500"; with Puerto 0 or 1433 it
        /// stays "db01"; "db01\\SQLEXPRESS" or "db01,1600" is returned unchanged because it already
        /// names an instance or a port.
        /// </summary>
        private string ResolverDataSourceSqlServer(string servidor)
        {
            // The checks run left to right, so Servidor is only read for "," and "\\" when a
            // non-default port is set.
            if (configuracion.Puerto > 0 &&
                configuracion.Puerto != ConexionConfig.PuertoPorDefecto(TipoBDMS.SQLServer) &&
                !servidor.Contains(",") &&
                !servidor.Contains(@"\"))
            {
                return $"{servidor},{configuracion.Puerto}";
            }
            return servidor;
        }

        /// <summary>
        /// A Puerto of 0 or less becomes 3306 before the cast to uint, so a negative value never
        /// wraps into a large port number.
        /// </summary>
        private MySqlConnection ObtenerConexionMySql()
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = configuracion.Servidor,
                UserID = configuracion.Usuario,
                Password = configuracion.Contraseña,
                Port = (uint)(configuracion.Puerto > 0 ? configuracion.Puerto : ConexionConfig.PuertoPorDefecto(TipoBDMS.MySQL)),
                SslMode = MySqlSslMode.Preferred // depende del caso
            };

            if (!string.IsNullOrEmpty(BDSeleccionada))
            {
                builder.Database = BDSeleccionada;
            }

            return new MySqlConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Same port rule as MySQL, with 5432 as the fallback.
        /// </summary>
        private NpgsqlConnection ObtenerConexionPostgreSql()
        {
            var builder = new NpgsqlConnectionStringBuilder
            {
                Host = configuracion.Servidor,
                Username = configuracion.Usuario,
                Password = configuracion.Contraseña,
                Port = (configuracion.Puerto > 0 ? configuracion.Puerto : ConexionConfig.PuertoPorDefecto(TipoBDMS.PostgreSQL))
            };

            if (!string.IsNullOrEmpty(BDSeleccionada))
            {
                builder.Database = BDSeleccionada;
            }

            return new NpgsqlConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Only the server, user and password are placed in the connection string, so DataSource
        /// must carry whatever Oracle needs to find the service.
        /// </summary>
        private OracleConnection ObtenerConexionOracle()
        {
            var builder = new OracleConnectionStringBuilder
            {
                DataSource = configuracion.Servidor,
                UserID = configuracion.Usuario,
                Password = configuracion.Contraseña
            };

            return new OracleConnection(builder.ConnectionString);
        }

        /// <summary>
        /// Opens a connection and disposes it straight away; any exception, including
        /// NotSupportedException from ObtenerConexion, is turned into false with a message, and
        /// mensajeError is null on success.
        /// </summary>
        public bool ProbarConexion(out string mensajeError)
        {
            try
            {
                // Disposing here closes the connection on both the success path and the error
                // path.
                using (IDbConnection conexion = ObtenerConexion())
                {
                    conexion.Open();
                    mensajeError = null;
                    return true;
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error al conectar: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// One row of the database listing; Id is a 1-based position in name order, not an
        /// identifier on the server.
        /// </summary>
        public class BaseDeDatosListadas
        {
            public int Id { get; set; }
            public string Nombre { get; set; }
        }

        /// <summary>
        /// Each engine's method opens its own connection, and failures come back as an Exception
        /// whose message names the engine and which keeps the driver's exception as InnerException.
        /// </summary>
        public List<BaseDeDatosListadas> ObtenerBasesDeDatos()
        {
            switch (configuracion.TipoBDMS)
            {
                case TipoBDMS.SQLServer:
                    return ObtenerBasesDeDatosSqlServer();
                case TipoBDMS.MySQL:
                    return ObtenerBasesDeDatosMySql();
                case TipoBDMS.PostgreSQL:
                    return ObtenerBasesDeDatosPostgreSql();
                case TipoBDMS.Oracle:
                    return ObtenerEsquemasOracle();
                default:
                    throw new NotSupportedException("Tipo de BDMS no soportado.");
            }
        }


        /// <summary>
        /// Connects through ObtenerConexionSqlServer, so a non-empty BDSeleccionada also sets the
        /// initial catalog of this connection.
        /// </summary>
        private List<BaseDeDatosListadas> ObtenerBasesDeDatosSqlServer()
        {
            var listaBasesDeDatos = new List<BaseDeDatosListadas>();

            try
            {
                using (var conexion = ObtenerConexionSqlServer())
                {
                    conexion.Open();
                    // ROW_NUMBER over the same name order as ORDER BY gives Ids 1, 2, 3 that match
                    // the row order, and the four system databases are left out.
                    var query = @"SELECT ROW_NUMBER() OVER (ORDER BY name) AS Id, name AS Nombre 
                                  FROM sys.databases 
                                  WHERE name NOT IN ('master','model','msdb','tempdb') 
                                  ORDER BY name ASC;";
                    using (var cmd = new SqlCommand(query, conexion))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            listaBasesDeDatos.Add(new BaseDeDatosListadas
                            {
                                Id = Convert.ToInt32(reader["Id"]),
                                Nombre = reader["Nombre"].ToString(),
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Wrapping keeps the original exception as InnerException and adds the engine name
                // to the message.
                throw new Exception("Error al obtener bases de datos de SQL Server: " + ex.Message, ex);
            }

            return listaBasesDeDatos;
        }



        /// <summary>
        /// Lists schemas from information_schema, leaving out the four built-in MySQL schemas.
        /// </summary>
        private List<BaseDeDatosListadas> ObtenerBasesDeDatosMySql()
        {
            var listaBasesDeDatos = new List<BaseDeDatosListadas>();

            try
            {
                using (var conexion = ObtenerConexionMySql())
                {
                    conexion.Open();
                    var query = @"SELECT schema_name AS `Nombre` 
                                  FROM information_schema.SCHEMATA 
                                  WHERE schema_name NOT IN ('mysql', 'information_schema', 'performance_schema', 'sys') 
                                  ORDER BY schema_name ASC";

                    using (var cmd = new MySqlCommand(query, conexion))
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Ids are assigned on the client, starting at 1 on every call, so they
                        // follow the ORDER BY on schema_name.
                        int idCounter = 1;
                        while (reader.Read())
                        {
                            listaBasesDeDatos.Add(new BaseDeDatosListadas
                            {
                                Id = idCounter++,
                                Nombre = reader.GetString(0)
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error al obtener bases de datos de MySQL: " + ex.Message, ex);
            }

            return listaBasesDeDatos;
        }


        /// <summary>
        /// Uses the same counting and wrapping as the MySQL method.
        /// </summary>
        private List<BaseDeDatosListadas> ObtenerBasesDeDatosPostgreSql()
        {
            var listaBasesDeDatos = new List<BaseDeDatosListadas>();

            try
            {
                using (var conexion = ObtenerConexionPostgreSql())
                {
                    conexion.Open();

                    // Template databases and the postgres maintenance database are left out.
                    var query = @"
                SELECT datname AS Nombre
                FROM pg_database
                WHERE datistemplate = false 
                  AND datname <> 'postgres'
                ORDER BY datname ASC;";

                    using (var cmd = new NpgsqlCommand(query, conexion))
                    using (var reader = cmd.ExecuteReader())
                    {
                        int idCounter = 1;

                        while (reader.Read())
                        {
                            listaBasesDeDatos.Add(new BaseDeDatosListadas
                            {
                                Id = idCounter++,
                                Nombre = reader.GetString(0) // Obtiene el nombre de la base de datos
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error al obtener bases de datos de PostgreSQL: " + ex.Message, ex);
            }

            return listaBasesDeDatos;
        }

        /// <summary>
        /// Oracle has no list of databases here, so schema owners are returned in the same shape as
        /// the other engines.
        /// </summary>
        private List<BaseDeDatosListadas> ObtenerEsquemasOracle()
        {
            var esquemas = new List<BaseDeDatosListadas>();

            try
            {
                using (var conexion = ObtenerConexionOracle())
                {
                    conexion.Open();
                    // Taking OWNER from ALL_TABLES lists only schemas that own at least one table
                    // this user can see; DISTINCT collapses the many tables of each owner into one
                    // row.
                    string query = @"
                            SELECT DISTINCT OWNER
                            FROM ALL_TABLES
                            WHERE OWNER NOT IN (
                                'SYS',
                                'SYSTEM',
                                'APPQOSSYS',
                                'CTXSYS',
                                'DBSFWUSER',
                                'DBSNMP',
                                'MDSYS',
                                'OJMSYS',
                                'OJVMSYS',
                                'OLAPSYS',
                                'OUTLN',
                                'WMSYS',
                                'XDB'
                            )
                            ORDER BY OWNER";

                    using (var cmd = new OracleCommand(query, conexion))
                    using (var reader = cmd.ExecuteReader())
                    {
                        // Counts from 1 in OWNER order, matching the Ids of the other engines.
                        int idCounter = 1;
                        while (reader.Read())
                        {
                            esquemas.Add(new BaseDeDatosListadas
                            {
                                Id = idCounter++,
                                Nombre = reader.GetString(0)
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Same wrapping as the other engines, with a message that names Oracle.
                throw new Exception("Error al obtener el esquema de Oracle: " + ex.Message, ex);
            }

            return esquemas;
        }

    }
}
