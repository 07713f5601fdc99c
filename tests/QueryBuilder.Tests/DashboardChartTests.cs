/*
 * Checks that DashboardChartBuilder hides the chart and drops old series when the grid has no
 * rows, and that a row count with no Y column totals every row.
 */
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using QueryBuilder.Utilidades.Dashboard;
using Xunit;

namespace QueryBuilder.Tests
{
    public class DashboardChartTests
    {
        /// <summary>
        /// Each row must list category then amount, in the column order added below.
        /// </summary>
        private static GridView VistaConVentas(params object[][] filas)
        {
            var tabla = new DataTable("Ventas");
            tabla.Columns.Add("categoria", typeof(string));
            tabla.Columns.Add("monto", typeof(decimal));
            foreach (var fila in filas) tabla.Rows.Add(fila);
            return (GridView)new GridControl { DataSource = tabla }.MainView;
        }

        private static DashboardChartOptions Opciones() =>
            new DashboardChartOptions
            {
                Type = DashboardChartOptions.ChartType.Bar,
                XColumn = new DashboardColumnMetadata { FieldName = "categoria" },
                YColumn = new DashboardColumnMetadata { FieldName = "monto" },
                Aggregate = DashboardChartOptions.AggregateType.Sum
            };

        private static readonly object[][] Ventas =
        {
            new object[] { "Computo", 10.5m }, new object[] { "Accesorios", 1.5m },
            new object[] { "Muebles", 2m }, new object[] { "Accesorios", 2.5m }
        };

        [Fact]
        public void ConstruirChart_SinFilas_OcultaElChartYQuitaLasSeries()
        {
            var chart = new ChartControl();
            DashboardChartBuilder.ConstruirChart(chart, VistaConVentas(Ventas), Opciones());

            // The same chart is built first with data, so the empty second build has series to
            // remove.
            DashboardChartBuilder.ConstruirChart(chart, VistaConVentas(), Opciones());

            Assert.False(chart.Visible);
            Assert.Empty(chart.Series);
        }

        [Fact]
        public void ConstruirChart_ConteoSinColumnaY_CuentaLasFilasDeCadaCategoria()
        {
            var chart = new ChartControl();
            var opciones = Opciones();
            // With Count and no Y column each of the four rows counts once, Accesorios twice, for
            // a legend total of 4 whatever the amounts.
            opciones.YColumn = null;
            opciones.Aggregate = DashboardChartOptions.AggregateType.Count;

            DashboardChartBuilder.ConstruirChart(chart, VistaConVentas(Ventas), opciones);

            Assert.True(chart.Visible);
            Assert.Equal("Total: 4", chart.Legend.CustomItems.Last().Text);
            Assert.Equal("categoria", ((XYDiagram)chart.Diagram).AxisX.Title.Text);
        }
    }
}
