/*
 * Checks DashboardAnalyzer's reading of a grid's columns and the summed, sorted and cut chart
 * table built from it, over a six-row sales fixture with one empty price.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using QueryBuilder.Utilidades.Dashboard;
using Xunit;

namespace QueryBuilder.Tests
{
    public class DashboardTests : IDisposable
    {
        private readonly GridControl grid = new GridControl();
        private readonly GridView view;

        public DashboardTests()
        {
            var tabla = new DataTable("ventas");
            tabla.Columns.Add("categoria", typeof(string));
            tabla.Columns.Add("precio", typeof(decimal));
            tabla.Columns.Add("fecha", typeof(DateTime));
            tabla.Rows.Add("A", 10m, DateTime.Today);
            tabla.Rows.Add("B", 50m, DateTime.Today);
            tabla.Rows.Add("A", 30m, DateTime.Today);
            tabla.Rows.Add("C", 5m, DateTime.Today);
            tabla.Rows.Add("C", DBNull.Value, DateTime.Today);
            tabla.Rows.Add("C", 1m, DateTime.Today);
            grid.DataSource = tabla;
            view = (GridView)grid.MainView;
            // precio gets a numeric c2 display format here, and Analyze is expected to report that
            // column as currency.
            view.Columns[1].DisplayFormat.FormatType = FormatType.Numeric;
            view.Columns[1].DisplayFormat.FormatString = "c2";
        }

        public void Dispose() => grid.Dispose();

        private DashboardChartOptions Opciones(DashboardChartOptions.AggregateType agregado, int top)
        {
            // Starts from the analyzer's defaults for this grid and overrides only the aggregate
            // and the cut.
            var options = DashboardAnalyzer.GetDefaultOptions(DashboardAnalyzer.Analyze(view));
            options.Aggregate = agregado;
            options.Top = top;
            return options;
        }

        /// <summary>
        /// Writes each row as Categoria=Valor joined by semicolons, with at most two decimals, so
        /// 40.00 reads 40.
        /// </summary>
        private static string Filas(DataTable data) =>
            string.Join(";", data.Rows.Cast<DataRow>().Select(r => r["Categoria"] + "=" + ((decimal)r["Valor"]).ToString("0.##")));

        [Fact]
        public void Analyze_FlagsTheColumnsByTypeAndFormat()
        {
            var metadata = DashboardAnalyzer.Analyze(view);

            Assert.Equal(6, metadata.RowCount);
            Assert.Equal(3, metadata.ColumnCount);
            // fecha, a DateTime, is in neither the text nor the numeric list.
            Assert.Equal(new[] { "categoria" }, metadata.TextColumns.Select(c => c.FieldName));
            var precio = Assert.Single(metadata.NumericColumns);
            Assert.True(precio.IsCurrency);
        }

        [Fact]
        public void CrearChartData_SumsByCategoryLargestFirstCutAtTop()
        {
            // Sums give A 10+30=40, B 50 and C from 5, 1 and the empty price; largest first that
            // is B, A, C, and Top 2 drops C.
            var data = DashboardChartDataBuilder.CrearChartData(view, Opciones(DashboardChartOptions.AggregateType.Sum, 2));

            Assert.Equal("B=50;A=40", Filas(data));
        }
    }
}
