/*
 * Exports a two-row table through ExportarResultados.GuardarArchivo into a fresh temporary folder
 * and reads each file back: JSON keeps typed values and nulls, XML encodes field names, and CSV,
 * Excel and PDF are checked for displayed text, cell positions and the file signature.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using QueryBuilder.Utilidades;
using Xunit;

namespace QueryBuilder.Tests
{
    public class ExportarResultadosTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test gets its own folder, removed with
        /// its files in Dispose.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "qb-export-" + Guid.NewGuid().ToString("N"));
        private readonly GridControl grid = new GridControl();

        public ExportarResultadosTests()
        {
            Directory.CreateDirectory(carpeta);
            var tabla = new DataTable("ventas");
            tabla.Columns.Add("producto", typeof(string));
            tabla.Columns.Add("total venta", typeof(decimal));
            // The comma checks CSV quoting, the accents check text encoding, and the empty total
            // checks how nulls are written.
            tabla.Rows.Add("Café, molido", 12.5m);
            tabla.Rows.Add("Té", DBNull.Value);
            var ds = new DataSet();
            ds.Tables.Add(tabla);
            // The grid is bound to a DataSet with DataMember naming the table, not to the table
            // itself.
            grid.DataSource = ds;
            grid.DataMember = "ventas";
        }

        public void Dispose()
        {
            grid.Dispose();
            Directory.Delete(carpeta, true);
        }

        private string Exportar(FormatoExportacion formato, string extension)
        {
            string ruta = Path.Combine(carpeta, "resultado." + extension);
            ExportarResultados.GuardarArchivo(grid, formato, ruta);
            return ruta;
        }

        [Fact]
        public void Json_HoldsEachRowWithItsValues()
        {
            var filas = JArray.Parse(File.ReadAllText(Exportar(FormatoExportacion.Json, "json")));

            Assert.Equal(2, filas.Count);
            Assert.Equal("Café, molido", (string)filas[0]["producto"]);
            Assert.Equal(12.5m, (decimal)filas[0]["total venta"]);
            Assert.Equal(JTokenType.Null, filas[1]["total venta"].Type);
        }

        [Fact]
        public void Xml_HoldsEachRowWithEncodedFieldNames()
        {
            var registros = XDocument.Load(Exportar(FormatoExportacion.Xml, "xml")).Root.Elements("Registro").ToList();

            Assert.Equal(2, registros.Count);
            Assert.Equal("Té", registros[1].Element("producto").Value);
            // The space in total venta comes out as _x0020_, the XML name escape for a space, and
            // the decimal as 12.5.
            Assert.Equal("12.5", registros[0].Element("total_x0020_venta").Value);
        }

        [Fact]
        public void ExcelPdfCsv_WriteTheShownRows()
        {
            var total = ((GridView)grid.MainView).Columns[1];
            // The CSV follows this n2 display format, writing 12.50 rather than the stored 12.5.
            total.DisplayFormat.FormatType = FormatType.Numeric;
            total.DisplayFormat.FormatString = "n2";

            string csv = File.ReadAllText(Exportar(FormatoExportacion.Csv, "csv"));
            Assert.Contains("\"Café, molido\",12.50", csv);

            using (var libro = new XLWorkbook(Exportar(FormatoExportacion.Excel, "xlsx")))
            {
                var hoja = libro.Worksheet(1);
                // Row 1 holds the headers, so the second data row is row 3.
                Assert.Equal("total venta", hoja.Cell(1, 2).GetString());
                Assert.Equal("Té", hoja.Cell(3, 1).GetString());
            }

            byte[] pdf = File.ReadAllBytes(Exportar(FormatoExportacion.Pdf, "pdf"));
            // Only the %PDF header bytes are checked, not the content.
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
        }
    }
}
