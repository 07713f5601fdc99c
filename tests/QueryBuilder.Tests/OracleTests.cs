/*
 * Checks that an Oracle connection with a fixed address and user succeeds in its test without
 * returning a message, and that it lists exactly two databases in a fixed order.
 */
using System.Linq;
using QueryBuilder.Configuracion;
using Xunit;

namespace QueryBuilder.Tests
{
    /// <summary>Oracle through the stand-in: qb_oracle on the local PostgreSQL (see .ci/databases).</summary>
    public class OracleTests
    {
        /// <summary>
        /// Only the password varies between callers; the engine, address and user are fixed.
        /// </summary>
        private static ConexionManager Manager(string contraseña) =>
            new ConexionManager(new ConexionConfig(TipoBDMS.Oracle, "localhost:5432/qb_oracle", "qb", contraseña));

        [Fact]
        public void ConexionOracle_ProbarYListarEsquemas()
        {
            var manager = Manager("qb");

            Assert.True(manager.ProbarConexion(out var mensaje), mensaje);
            Assert.Null(mensaje);
            // The names are compared in order, so an extra, missing or reordered schema fails.
            Assert.Equal(new[] { "COMPRAS", "VENTAS" }, manager.ObtenerBasesDeDatos().Select(b => b.Nombre));
        }
    }
}
