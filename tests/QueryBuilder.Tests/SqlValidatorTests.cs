using System;
using QueryBuilder.Configuracion;
using Xunit;
using static QueryBuilder.MDIPrincipal;

namespace QueryBuilder.Tests
{
    public class SqlValidatorTests
    {
        [Theory]
        [InlineData("DELETE FROM ventas")]
        [InlineData("update ventas set precio = 0")]
        [InlineData("INSERT INTO ventas VALUES (1)")]
        [InlineData("DROP TABLE ventas")]
        [InlineData("TRUNCATE TABLE ventas")]
        [InlineData("ALTER TABLE ventas ADD x INT")]
        public void RechazaCadaSentenciaPeligrosa(string sql)
        {
            foreach (TipoBDMS motor in Enum.GetValues(typeof(TipoBDMS)))
            {
                Assert.Throws<InvalidOperationException>(() => SqlValidator.ValidarSqlPorMotor(sql, motor));
            }
        }

        [Fact]
        public void PermiteIdentificadoresQueSoloContienenLaPalabra()
        {
            SqlValidator.ValidarSqlPorMotor("SELECT updated_at, inserted, dropped FROM ventas", TipoBDMS.MySQL);
        }

        [Theory]
        [InlineData(TipoBDMS.SQLServer, "SELECT * FROM ventas LIMIT 5", "SELECT TOP 5 * FROM ventas")]
        [InlineData(TipoBDMS.MySQL, "SELECT GETDATE()", "SELECT NOW()")]
        [InlineData(TipoBDMS.PostgreSQL, "SELECT TOP 5 * FROM ventas", "SELECT * FROM ventas LIMIT 5")]
        [InlineData(TipoBDMS.Oracle, "SELECT * FROM ventas LIMIT 5", "SELECT * FROM ventas FETCH FIRST 5 ROWS ONLY")]
        public void AplicaLaReglaDelDialectoDeCadaMotor(TipoBDMS motor, string rechazada, string aceptada)
        {
            var ex = Assert.Throws<InvalidOperationException>(() => SqlValidator.ValidarSqlPorMotor(rechazada, motor));
            Assert.Contains("no soporta", ex.Message);
            SqlValidator.ValidarSqlPorMotor(aceptada, motor);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("   ")]
        public void RechazaSqlVacio(string sql)
        {
            Assert.Throws<InvalidOperationException>(() => SqlValidator.ValidarSqlPorMotor(sql, TipoBDMS.PostgreSQL));
        }
    }
}
