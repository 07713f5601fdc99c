/*
 * Describes which database engine to reach and how to log in to it, and holds the static lookups
 * that other code uses for that engine. The lookups map each engine to a display name and back,
 * and to its usual port, and they check a language code against the accepted list.
 */
using System;
using System.Linq;

namespace QueryBuilder.Configuracion
{
    /// <summary>
    /// The four engines that the switch statements in this file and in ConexionManager handle; a
    /// new member would fall through to their default branches.
    /// </summary>
    public enum TipoBDMS
    {
        SQLServer,
        MySQL,
        PostgreSQL,
        Oracle,
    }

    public class ConexionConfig
    {
        public TipoBDMS TipoBDMS { get; set; }
        public string Servidor { get; set; }
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
        public string BaseDeDatos { get; set; }
        public int Puerto { get; set; }
        /// <summary>
        /// Defaults to the first entry of IdiomasSoportados, so a new object starts with a language
        /// that IdiomaSoportado accepts.
        /// </summary>
        public string Idioma { get; set; } = "es-MX";

        public static readonly string[] IdiomasSoportados = new[] { "es-MX", "es-ES", "en-US" };

        public ConexionConfig() { }

        /// <summary>
        /// A puerto of 0 is kept as 0; ConexionManager then falls back to PuertoPorDefecto for
        /// MySQL and PostgreSQL and leaves the SQL Server server name unchanged.
        /// </summary>
        public ConexionConfig(TipoBDMS tipoBDMS, string servidor, string usuario, string contraseña, string baseDeDatos = null, int puerto = 0)
        {
            TipoBDMS = tipoBDMS;
            Servidor = servidor;
            Usuario = usuario;
            Contraseña = contraseña;
            BaseDeDatos = baseDeDatos;
            Puerto = puerto;
        }

        /// <summary>
        /// Returns an empty string for a value outside the four members, for example (TipoBDMS)9.
        /// </summary>
        public static string TipoBDMSToString(TipoBDMS tipoBDMS)
        {
            switch (tipoBDMS)
            {
                case TipoBDMS.SQLServer:
                    return "SQL Server";
                case TipoBDMS.MySQL:
                    return "MySQL";
                case TipoBDMS.PostgreSQL:
                    return "PostgreSQL";
                case TipoBDMS.Oracle:
                    return "Oracle";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverses TipoBDMSToString with an exact, case-sensitive match, so "sql server" or an
        /// empty string throws ArgumentException instead of returning a value.
        /// </summary>
        public static TipoBDMS StringToTipoBDMS(string tipoBDMS)
        {
            switch (tipoBDMS)
            {
                case "SQL Server":
                    return TipoBDMS.SQLServer;
                case "MySQL":
                    return TipoBDMS.MySQL;
                case "PostgreSQL":
                    return TipoBDMS.PostgreSQL;
                case "Oracle":
                    return TipoBDMS.Oracle;
                default:
                    throw new ArgumentException("Tipo de BD no soportado");
            }
        }

        /// <summary>
        /// Returns 0 for an unknown value, which callers treat the same as "no port set".
        /// </summary>
        public static int PuertoPorDefecto(TipoBDMS tipoBDMS)
        {
            switch (tipoBDMS)
            {
                case TipoBDMS.SQLServer:
                    return 1433;
                case TipoBDMS.MySQL:
                    return 3306;
                case TipoBDMS.PostgreSQL:
                    return 5432;
                case TipoBDMS.Oracle:
                    return 1521;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The check ignores case, so "ES-mx" passes; null or empty returns false before the list
        /// is searched.
        /// </summary>
        public static bool IdiomaSoportado(string idioma) => !string.IsNullOrEmpty(idioma)
                             && IdiomasSoportados.Contains(idioma, StringComparer.OrdinalIgnoreCase);
    }
}
