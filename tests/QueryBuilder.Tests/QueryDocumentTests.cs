using System;
using System.IO;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.Xpo.DB;
using QueryBuilder.Utilidades.QueryDocuments;
using Xunit;

namespace QueryBuilder.Tests
{
    public class QueryDocumentTests : IDisposable
    {
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "qb-docs-" + Guid.NewGuid().ToString("N"));

        public QueryDocumentTests() => Directory.CreateDirectory(carpeta);

        public void Dispose() => Directory.Delete(carpeta, true);

        [Fact]
        public void ConsultaVisualGuardadaYCargadaDaElMismoSql()
        {
            var fuente = new SqlDataSource(new MySqlConnectionParameters("localhost", "qb_ventas", "qb", "qb", 3306));
            var original = new SelectQuery("ventas", "producto", "precio");
            fuente.Queries.Add(original);
            var esquema = new DBSchema(new[] { new DBTable("ventas") }, new DBTable[0], new DBStoredProcedure[0]);
            string esperado = original.GetSql(esquema);
            string archivo = QueryDocumentService.GetVisualQueryFileName(Path.Combine(carpeta, "consulta.sql"));

            QueryDocumentService.Save(archivo, original);
            fuente.Queries.Clear();
            Assert.True(QueryDocumentService.TryLoad(archivo, out SelectQuery cargada, out string error), error);
            fuente.Queries.Add(cargada);

            Assert.Equal(Path.Combine(carpeta, "consulta.qb"), archivo);
            Assert.Equal(esperado, cargada.GetSql(esquema));
        }

        [Fact]
        public void ArchivoDanadoNoSeCargaYDaElMotivo()
        {
            string archivo = Path.Combine(carpeta, "roto.qb");
            File.WriteAllText(archivo, "<SelectQuery Name=\"x\"");

            Assert.False(QueryDocumentService.TryLoad(archivo, out SelectQuery consulta, out string error));
            Assert.Null(consulta);
            Assert.False(string.IsNullOrWhiteSpace(error));
        }
    }
}
