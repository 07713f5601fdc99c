using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;

namespace QueryBuilder.Utilidades
{
    /// <summary>
    /// Exporta el resultado mostrado en el grid a Excel, PDF, CSV, JSON o XML.
    /// </summary>
    public static class ExportarResultados
    {
        /// <summary>
        /// Asks for the destination file and writes it; with no rows only a notice is shown.
        /// </summary>
        public static void Exportar(GridControl grid, FormatoExportacion formato)
        {
            if (!(grid?.MainView is GridView view) || view.DataRowCount == 0)
            {
                XtraMessageBox.Show("No hay resultados para exportar.", "Exportar", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (var dialogo = new SaveFileDialog())
            {
                dialogo.Title = "Exportar resultados";
                dialogo.Filter = ObtenerFiltro(formato);
                dialogo.DefaultExt = dialogo.Filter.Substring(dialogo.Filter.LastIndexOf('.') + 1);
                dialogo.FileName = "Resultados";

                if (dialogo.ShowDialog() != DialogResult.OK)
                    return;

                try
                {
                    GuardarArchivo(grid, formato, dialogo.FileName);
                    XtraMessageBox.Show("Resultados exportados correctamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show("Error al exportar los resultados: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private static string ObtenerFiltro(FormatoExportacion formato)
        {
            switch (formato)
            {
                case FormatoExportacion.Excel: return "Libro de Excel (*.xlsx)|*.xlsx";
                case FormatoExportacion.Pdf: return "Documento PDF (*.pdf)|*.pdf";
                case FormatoExportacion.Csv: return "Archivo CSV (*.csv)|*.csv";
                case FormatoExportacion.Json: return "Archivo JSON (*.json)|*.json";
                default: return "Archivo XML (*.xml)|*.xml";
            }
        }

        /// <summary>
        /// Writes the grid's visible columns and rows to the path in the given format.
        /// </summary>
        public static void GuardarArchivo(GridControl grid, FormatoExportacion formato, string ruta)
        {
            var view = (GridView)grid.MainView;

            switch (formato)
            {
                case FormatoExportacion.Excel:
                    grid.ExportToXlsx(ruta);
                    break;

                case FormatoExportacion.Pdf:
                    grid.ExportToPdf(ruta);
                    break;

                case FormatoExportacion.Csv:
                    grid.ExportToCsv(ruta);
                    break;

                case FormatoExportacion.Json:
                    var json = JsonConvert.SerializeObject(ObtenerRegistros(view).ToList(), Newtonsoft.Json.Formatting.Indented);
                    File.WriteAllText(ruta, json, Encoding.UTF8);
                    break;

                case FormatoExportacion.Xml:
                    // Field names such as "total venta" are not valid XML names, so they are encoded.
                    var documento = new XDocument(new XElement("Resultados",
                        ObtenerRegistros(view).Select(r => new XElement("Registro",
                            r.Select(c => new XElement(XmlConvert.EncodeLocalName(c.Key), c.Value))))));
                    documento.Save(ruta);
                    break;
            }
        }

        /// <summary>
        /// One dictionary of field name and value per row, over the visible columns in their order;
        /// a database null becomes null.
        /// </summary>
        private static IEnumerable<Dictionary<string, object>> ObtenerRegistros(GridView view)
        {
            var columnas = view.VisibleColumns;

            for (int fila = 0; fila < view.DataRowCount; fila++)
            {
                var registro = new Dictionary<string, object>();

                foreach (var columna in columnas)
                {
                    object valor = view.GetRowCellValue(fila, columna);
                    registro[columna.FieldName] = valor is DBNull ? null : valor;
                }

                yield return registro;
            }
        }
    }
}
