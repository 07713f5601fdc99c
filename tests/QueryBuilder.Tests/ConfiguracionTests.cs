/*
 * Checks that server settings survive a save and load without the password or field names showing
 * in the file, that database listings from the local MySQL-type and PostgreSQL servers skip system
 * databases and number the rest, and that an unreachable SQL Server is reported both through
 * ProbarConexion and as an exception.
 */
using System;
using System.IO;
using System.Linq;
using QueryBuilder.Configuracion;
using Xunit;

namespace QueryBuilder.Tests
{
    /// <summary>Server settings on disk, and the databases of the local MariaDB and PostgreSQL (see .ci/databases).</summary>
    public class ConfiguracionTests
    {
        /// <summary>
        /// The test reads this file raw, so it depends on the settings being written here under
        /// ApplicationData.
        /// </summary>
        private static readonly string RutaConfiguracion = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RC", "QueryBuilder", "configuracionServer.json");

        [Fact]
        public void GuardarYCargar_DevuelveLaMismaConfiguracionSinContraseñaEnClaro()
        {
            var config = new ConexionConfig(TipoBDMS.PostgreSQL, "localhost", "qb", "Secreta#2024", "qb_ventas", 5433) { Idioma = "en-US" };

            ConfigArchivo.GuardarConfiguracion(config);
            var cargada = ConfigArchivo.CargarConfiguracion();

            Assert.Equal(config.TipoBDMS, cargada.TipoBDMS);
            Assert.Equal(config.Servidor, cargada.Servidor);
            Assert.Equal(config.Usuario, cargada.Usuario);
            Assert.Equal(config.Contraseña, cargada.Contraseña);
            Assert.Equal(config.BaseDeDatos, cargada.BaseDeDatos);
            Assert.Equal(config.Puerto, cargada.Puerto);
            Assert.Equal(config.Idioma, cargada.Idioma);
            var enDisco = File.ReadAllText(RutaConfiguracion);
            // The plain password and the word Servidor must both be absent from the saved text,
            // yet every field loads back equal.
            Assert.DoesNotContain("Secreta#2024", enDisco);
            Assert.DoesNotContain("Servidor", enDisco);
        }

        [Theory]
        [InlineData(TipoBDMS.MySQL, new[] { "qb_inventario", "qb_ventas" }, new[] { "information_schema", "mysql", "performance_schema" })]
        [InlineData(TipoBDMS.PostgreSQL, new[] { "qb", "qb_ventas" }, new[] { "postgres", "template0", "template1" })]
        public void ObtenerBasesDeDatos_ListaLasDePruebaYNoLasDelSistema(TipoBDMS tipo, string[] esperadas, string[] sistema)
        {
            var manager = new ConexionManager(new ConexionConfig(tipo, "localhost", "qb", "qb"));

            var nombres = manager.ObtenerBasesDeDatos().Select(b => b.Nombre).ToList();

            Assert.All(esperadas, bd => Assert.Contains(bd, nombres));
            Assert.All(sistema, bd => Assert.DoesNotContain(bd, nombres));
            // Ids run from 1 to the number of names on a fresh call; with four databases listed
            // they are 1, 2, 3, 4.
            Assert.Equal(Enumerable.Range(1, nombres.Count), manager.ObtenerBasesDeDatos().Select(b => b.Id));
        }

        [Fact]
        public void SqlServerSinServidor_ReportaElErrorDeConexion()
        {
            // Relies on nothing answering on port 14330, so both the test connection and the
            // listing fail.
            var manager = new ConexionManager(new ConexionConfig(TipoBDMS.SQLServer, "localhost", "sa", "qb", puerto: 14330));

            Assert.False(manager.ProbarConexion(out var mensaje));
            Assert.StartsWith("Error al conectar: ", mensaje);
            // Assert.Throws matches the exact type, so a subclass of Exception would fail the
            // test.
            var ex = Assert.Throws<Exception>(() => manager.ObtenerBasesDeDatos());
            Assert.StartsWith("Error al obtener bases de datos de SQL Server: ", ex.Message);
        }
    }
}
