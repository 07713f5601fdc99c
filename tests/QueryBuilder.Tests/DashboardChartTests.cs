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
        private static GridView VistaConVentas(params object[][] filas)
        {
            var tabla = new DataTable("Ventas");
            tabla.Columns.Add("categoria", typeof(string));
            tabla.Columns.Add("monto", typeof(decimal));
            foreach (var fila in filas) tabla.Rows.Add(fila);
            return (GridView)new GridControl { DataSource = tabla }.MainView;
        }

        private static DashboardChartOptions Opciones(DashboardChartOptions.AggregateType agregado) =>
            new DashboardChartOptions
            {
                Type = DashboardChartOptions.ChartType.Bar,
                XColumn = new DashboardColumnMetadata { FieldName = "categoria" },
                YColumn = new DashboardColumnMetadata { FieldName = "monto" },
                Aggregate = agregado
            };

        private static readonly object[][] Ventas =
        {
            new object[] { "Computo", 10.5m }, new object[] { "Accesorios", 1.5m },
            new object[] { "Muebles", 2m }, new object[] { "Accesorios", 2.5m }
        };

        [Fact]
        public void ConstruirChart_LeyendaPorCategoriaConTotalYDiagramaXY()
        {
            var chart = new ChartControl();
            var vista = VistaConVentas(Ventas);

            // A second call rebuilds instead of adding to the first one.
            DashboardChartBuilder.ConstruirChart(chart, vista, Opciones(DashboardChartOptions.AggregateType.Sum));
            DashboardChartBuilder.ConstruirChart(chart, vista, Opciones(DashboardChartOptions.AggregateType.Sum));

            Assert.Equal(new[]
            {
                "Computo: " + 10.5m.ToString("n2"), "Accesorios: " + 4m.ToString("n2"), "Muebles: " + 2m.ToString("n2"),
                "────────────", "Total: " + 16.5m.ToString("n2")
            }, chart.Legend.CustomItems.Select(i => i.Text));
            Assert.True(chart.Visible);
            Assert.Single(chart.Series);
            Assert.Equal("Análisis Visual", Assert.Single(chart.Titles).Text);
            Assert.IsType<XYDiagram>(chart.Diagram);
        }

        [Fact]
        public void ConstruirChart_ConteoUsaNumerosEnteros()
        {
            var chart = new ChartControl();

            DashboardChartBuilder.ConstruirChart(chart, VistaConVentas(Ventas), Opciones(DashboardChartOptions.AggregateType.Count));

            Assert.Equal("Accesorios: 2", chart.Legend.CustomItems[0].Text);
            Assert.Equal("Total: 4", chart.Legend.CustomItems.Last().Text);
        }

        [Fact]
        public void ConstruirChart_SinFilas_OcultaElChartYQuitaLasSeries()
        {
            var chart = new ChartControl();
            DashboardChartBuilder.ConstruirChart(chart, VistaConVentas(Ventas), Opciones(DashboardChartOptions.AggregateType.Sum));

            DashboardChartBuilder.ConstruirChart(chart, VistaConVentas(), Opciones(DashboardChartOptions.AggregateType.Sum));

            Assert.False(chart.Visible);
            Assert.Empty(chart.Series);
        }
    }
}
