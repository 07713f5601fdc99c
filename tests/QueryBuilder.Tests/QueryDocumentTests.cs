/*
 * Checks that a damaged query document is refused with a reason. Each test instance gets its own
 * uniquely named folder under the system temp path. The constructor creates the folder and Dispose
 * deletes it with all its contents, so files from one run never reach another.
 */
using System;
using System.IO;
using DevExpress.DataAccess.Sql;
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
        public void ArchivoDanadoNoSeCargaYDaElMotivo()
        {
            string archivo = Path.Combine(carpeta, "roto.qb");
            // The opening tag is never closed, so the content is not well-formed XML.
            File.WriteAllText(archivo, "<SelectQuery Name=\"x\"");

            // TryLoad must report failure instead of throwing, leave the query null and give a
            // non-blank reason.
            Assert.False(QueryDocumentService.TryLoad(archivo, out SelectQuery consulta, out string error));
            Assert.Null(consulta);
            Assert.False(string.IsNullOrWhiteSpace(error));
        }
    }
}
