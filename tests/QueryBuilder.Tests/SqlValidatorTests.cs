/*
 * Checks that SqlValidator.ValidarSqlPorMotor throws InvalidOperationException for SQL it rejects
 * and returns normally otherwise. The cases cover deletion, procedure calls, DDL, permission
 * grants and SELECT INTO. They also cover identifiers that only contain a keyword, blank input,
 * and one dialect rule per engine.
 */
using System;
using QueryBuilder.Configuracion;
using Xunit;
using static QueryBuilder.MDIPrincipal;

namespace QueryBuilder.Tests
{
    public class SqlValidatorTests
    {
        /// <summary>
        /// Every case must be rejected under MySQL, including SELECT INTO, even though it begins
        /// with SELECT.
        /// </summary>
        [Theory]
        [InlineData("DELETE FROM ventas")]
        [InlineData("EXEC sp_limpiar_ventas")]
        [InlineData("CALL limpiar_ventas()")]
        [InlineData("CREATE TABLE copia AS SELECT * FROM ventas")]
        [InlineData("GRANT SELECT ON ventas TO PUBLIC")]
        [InlineData("SELECT * INTO copia FROM ventas")]
        public void RechazaSentenciaPeligrosa(string sql)
        {
            Assert.Throws<InvalidOperationException>(() => SqlValidator.ValidarSqlPorMotor(sql, TipoBDMS.MySQL));
        }

        [Fact]
        public void PermiteIdentificadoresQueSoloContienenLaPalabra()
        {
            // The columns updated_at, inserted and dropped only contain keyword text and must not
            // cause a rejection.
            Assert.Null(Record.Exception(() => SqlValidator.ValidarSqlPorMotor("SELECT updated_at, inserted, dropped FROM ventas", TipoBDMS.MySQL)));
        }

        [Theory]
        [InlineData(TipoBDMS.SQLServer, "SELECT * FROM ventas LIMIT 5", "SELECT TOP 5 * FROM ventas")]
        [InlineData(TipoBDMS.MySQL, "SELECT GETDATE()", "SELECT NOW()")]
        [InlineData(TipoBDMS.PostgreSQL, "SELECT TOP 5 * FROM ventas", "SELECT * FROM ventas LIMIT 5")]
        [InlineData(TipoBDMS.Oracle, "SELECT * FROM ventas LIMIT 5", "SELECT * FROM ventas FETCH FIRST 5 ROWS ONLY")]
        public void AplicaLaReglaDelDialectoDeCadaMotor(TipoBDMS motor, string rechazada, string aceptada)
        {
            // The rejected syntax belongs to another engine, and the message must contain "no
            // soporta".
            var ex = Assert.Throws<InvalidOperationException>(() => SqlValidator.ValidarSqlPorMotor(rechazada, motor));
            Assert.Contains("no soporta", ex.Message);
            // The equivalent form for the same engine must then validate without throwing.
            SqlValidator.ValidarSqlPorMotor(aceptada, motor);
        }

        [Fact]
        public void RechazaSqlVacio()
        {
            // Whitespace alone counts as empty SQL and must be rejected.
            Assert.Throws<InvalidOperationException>(() => SqlValidator.ValidarSqlPorMotor("   ", TipoBDMS.PostgreSQL));
        }
    }
}
