/*
 * Builds a single-series DevExpress chart from the rows a grid view shows, as chosen by
 * DashboardChartOptions. ConstruirChart gets a two-column table (Categoria, Valor) from
 * DashboardChartDataBuilder and picks one number format. It then creates the series, styles it by
 * chart type, fills the legend with one line per category plus a total, and sets the title,
 * crosshair and axes. The same format string drives labels, crosshair, legend and total, so they
 * all print values alike. Each call clears series, legend items and titles before adding, so it
 * can be rerun on the same chart.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Grid;

namespace QueryBuilder.Utilidades.Dashboard
{
    /// <summary>
    /// Construye gráficos del dashboard.
    /// </summary>
    public static class DashboardChartBuilder
    {
        // Shared by every rebuild, so the legend items and titles that each rebuild clears leave
        // no font behind.
        private static readonly System.Drawing.Font FuenteLeyenda = new System.Drawing.Font("Segoe UI", 9);
        private static readonly System.Drawing.Font FuenteTotal = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Bold);
        private static readonly System.Drawing.Font FuenteTitulo = new System.Drawing.Font("Segoe UI", 18, System.Drawing.FontStyle.Regular);

        public static void ConstruirChart(ChartControl chart,
                                          GridView view,
                                          DashboardChartOptions options)
        {
            // Missing arguments return without touching the chart, leaving whatever it showed
            // before.
            if (chart == null || view == null || options == null)
                return;

            // Series are cleared before the data check so an empty result hides the chart with no
            // stale series left in it.
            chart.Series.Clear();

            var data = DashboardChartDataBuilder.CrearChartData(view, options);

            // A null table or zero rows hides the chart instead of drawing an empty one.
            if (data == null || data.Rows.Count == 0)
            {
                chart.Visible = false;
                return;
            }

            chart.Visible = true;

            var yColumn = options.YColumn;
            string format;

            // Counts are whole numbers, so N0 ignores the Y column's own format; other aggregates
            // use the column's metadata.
            if (options.Aggregate == DashboardChartOptions.AggregateType.Count)
                format = "N0";
            else
                format = ObtenerFormato(yColumn);

            // The total is summed in decimal over every row; for example values 3.5, 2 and 4.25
            // give 9.75, which is then formatted once for the legend.
            var total = data
                .AsEnumerable()
                .Sum(r => Convert.ToDecimal(r["Valor"]));

            var totalTexto = FormatearValor(total, format);

            var series = CrearSerie(options);
            ConfigurarSerie(series, options, format);

            // Data is bound before the series is added, and the series reads the Categoria and
            // Valor columns by name.
            chart.DataSource = data;
            chart.Series.Add(series);

            ConfigurarLeyenda(chart, data, format, totalTexto);
            ConfigurarChartControl(chart, options);
        }

        /// <summary>
        /// Donut maps to the Doughnut view, and any unlisted type falls back to Bar.
        /// </summary>
        private static Series CrearSerie(DashboardChartOptions options)
        {
            ViewType viewType;

            switch (options.Type)
            {
                case DashboardChartOptions.ChartType.Bar:
                    viewType = ViewType.Bar;
                    break;

                case DashboardChartOptions.ChartType.Line:
                    viewType = ViewType.Line;
                    break;

                case DashboardChartOptions.ChartType.Area:
                    viewType = ViewType.Area;
                    break;

                case DashboardChartOptions.ChartType.Pie:
                    viewType = ViewType.Pie;
                    break;

                case DashboardChartOptions.ChartType.Donut:
                    viewType = ViewType.Doughnut;
                    break;

                default:
                    viewType = ViewType.Bar;
                    break;
            }

            var series = new Series("Análisis", viewType);

            // These names must match the columns of the table from DashboardChartDataBuilder.
            series.ArgumentDataMember = "Categoria";
            series.ValueDataMembers.AddRange(new[] { "Valor" });

            return series;
        }

        /// <summary>
        /// Switches on the same types as CrearSerie, so the view cast inside each helper matches
        /// the series view; the default again means Bar.
        /// </summary>
        private static void ConfigurarSerie(Series series,
                                            DashboardChartOptions options,
                                            string format)
        {
            switch (options.Type)
            {
                case DashboardChartOptions.ChartType.Bar:
                    ConfigurarSerieBar(series, format);
                    break;

                case DashboardChartOptions.ChartType.Line:
                    ConfigurarSerieLine(series, format);
                    break;

                case DashboardChartOptions.ChartType.Area:
                    ConfigurarSerieArea(series, format);
                    break;

                case DashboardChartOptions.ChartType.Pie:
                    ConfigurarSeriePie(series, format);
                    break;

                case DashboardChartOptions.ChartType.Donut:
                    ConfigurarSerieDonut(series, format);
                    break;

                default:
                    ConfigurarSerieBar(series, format);
                    break;
            }
        }

        private static void ConfigurarSerieBar(Series series, string format)
        {
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

            // Type checks guard each setting, so a label or view of another kind is left at its
            // defaults.
            if (series.Label is SideBySideBarSeriesLabel label)
            {
                label.Position = BarSeriesLabelPosition.Center;
                // With format c2, a value of 1234.5 shows in currency form with two decimals, e.g.
                // $1,234.50 in an en-US culture.
                label.TextPattern = "{V:" + format + "}";
            }

            series.CrosshairLabelPattern = "{A}: {V:" + format + "}";

            if (series.View is SideBySideBarSeriesView view)
            {
                // ColorEach gives every bar its own color; the series itself stays out of the
                // legend because ConfigurarLeyenda writes the legend by hand.
                view.ColorEach = true;
                view.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }

            series.ShowInLegend = false;
        }

        private static void ConfigurarSerieLine(Series series, string format)
        {
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

            // Line and area series use PointSeriesLabel, so only the text pattern is set, without
            // the bar's center position.
            if (series.Label is PointSeriesLabel label)
                label.TextPattern = "{V:" + format + "}";

            series.CrosshairLabelPattern = "{A}: {V:" + format + "}";

            if (series.View is LineSeriesView view)
            {
                view.LineStyle.Thickness = 3;
                view.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            }

            series.ShowInLegend = false;
        }

        private static void ConfigurarSerieArea(Series series, string format)
        {
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

            if (series.Label is PointSeriesLabel label)
                label.TextPattern = "{V:" + format + "}";

            series.CrosshairLabelPattern = "{A}: {V:" + format + "}";

            if (series.View is AreaSeriesView view)
            {
                view.Transparency = 40;
                view.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
            }

            series.ShowInLegend = false;
        }

        private static void ConfigurarSeriePie(Series series, string format)
        {
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

            if (series.Label is PieSeriesLabel label)
            {
                // TwoColumns places labels in columns on both sides of the pie, joined to their
                // slices by connector lines.
                label.Position = PieSeriesLabelPosition.TwoColumns;
                // {VP:0.0%} prints each slice's share of the total; a value of 25 out of 200 shows
                // 12.5%.
                label.TextPattern = "{A}: {V:" + format + "} ({VP:0.0%})";
                label.ColumnIndent = 10;

                label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                label.ResolveOverlappingMinIndent = 5;
                label.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
                label.LineLength = 10;
            }

            series.CrosshairLabelPattern = "{A}: {V:" + format + "} ({VP:0.0%})";

            if (series.View is PieSeriesView view)
            {
                // RuntimeExploding lets a user pull a slice out at run time by the distance set
                // next.
                view.RuntimeExploding = true;
                view.ExplodedDistancePercentage = 10;
                // A height-to-width ratio of 1 keeps the pie round.
                view.HeightToWidthRatio = 1;
                view.Rotation = -90;
                view.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }

            series.ShowInLegend = false;
        }

        /// <summary>
        /// Same settings as the pie, plus a hole of 55 percent of the radius.
        /// </summary>
        private static void ConfigurarSerieDonut(Series series, string format)
        {
            series.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

            if (series.Label is DoughnutSeriesLabel label)
            {
                label.Position = PieSeriesLabelPosition.TwoColumns;
                label.TextPattern = "{A}: {V:" + format + "} ({VP:0.0%})";
                label.ColumnIndent = 10;

                label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                label.ResolveOverlappingMinIndent = 5;
                label.LineVisibility = DevExpress.Utils.DefaultBoolean.True;
                label.LineLength = 10;
            }

            series.CrosshairLabelPattern = "{A}: {V:" + format + "} ({VP:0.0%})";

            if (series.View is DoughnutSeriesView view)
            {
                view.HoleRadiusPercent = 55;
                view.RuntimeExploding = true;
                view.ExplodedDistancePercentage = 10;
                view.HeightToWidthRatio = 1;
                view.Rotation = -90;
                view.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            }

            series.ShowInLegend = false;
        }

        private static void ConfigurarLeyenda(ChartControl chart,
                                              DataTable data,
                                              string format,
                                              string totalTexto)
        {
            // Custom items are cleared first so repeated builds do not stack old lines.
            chart.Legend.CustomItems.Clear();

            foreach (DataRow row in data.Rows)
            {
                // A DBNull category converts to an empty name rather than failing.
                var categoria = row["Categoria"]?.ToString();
                var valor = Convert.ToDecimal(row["Valor"]);

                var item = new CustomLegendItem
                {
                    Text = $"{categoria}: {FormatearValor(valor, format)}",
                    Font = FuenteLeyenda,
                    MarkerVisible = false
                };

                chart.Legend.CustomItems.Add(item);
            }

            // The separator sets no font, so it uses the legend's own font.
            var separator = new CustomLegendItem
            {
                Text = "────────────",
                MarkerVisible = false
            };

            chart.Legend.CustomItems.Add(separator);

            var total = new CustomLegendItem
            {
                Text = $"Total: {totalTexto}",
                Font = FuenteTotal,
                MarkerVisible = false
            };

            chart.Legend.CustomItems.Add(total);
        }

        /// <summary>
        /// Checks run in order, so a column flagged as both currency and percentage gets c2; p2
        /// scales by 100, so 0.125 shows as 12.50 %.
        /// </summary>
        private static string ObtenerFormato(DashboardColumnMetadata column)
        {
            if (column == null)
                return "N2";

            if (column.IsCurrency)
                return "c2";

            if (column.IsPercentage)
                return "p2";

            if (!string.IsNullOrWhiteSpace(column.FormatString))
                return column.FormatString;

            return "n2";
        }

        /// <summary>
        /// A format string that .NET rejects throws FormatException, which is caught here to fall
        /// back to N2.
        /// </summary>
        private static string FormatearValor(decimal valor, string format)
        {
            try
            {
                return valor.ToString(format);
            }
            catch
            {
                return valor.ToString("N2");
            }
        }

        private static void ConfigurarChartControl(ChartControl chart,
                                                   DashboardChartOptions options)
        {
            // Clearing titles keeps reruns from stacking duplicate headers.
            chart.Titles.Clear();

            var title = new ChartTitle
            {
                Text = "Análisis Visual",
                Font = FuenteTitulo
            };

            chart.Titles.Add(title);
            chart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;

            chart.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            chart.CrosshairOptions.ShowArgumentLine = true;
            chart.CrosshairOptions.ShowValueLine = true;
            chart.CrosshairOptions.ShowGroupHeaders = true;

            chart.AutoLayout = true;
            chart.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            chart.RuntimeHitTesting = true;
            chart.AnimationStartMode = ChartAnimationMode.OnLoad;

            // Pie and doughnut charts use a non-XY diagram, so axis settings apply only to bar,
            // line and area.
            if (chart.Diagram is XYDiagram diagram)
            {
                diagram.AxisY.GridLines.Visible = true;
                // Axis labels always use N0, whatever value format the series uses.
                diagram.AxisY.Label.TextPattern = "{V:N0}";

                diagram.AxisX.Label.ResolveOverlappingOptions.AllowRotate = true;
                diagram.AxisX.Label.ResolveOverlappingOptions.AllowHide = true;
                diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = true;

                diagram.Margins.Bottom = 20;
                diagram.AxisX.Thickness = 1;
                diagram.AxisY.Thickness = 1;

                // A count needs no Y column, so the Y title is then left empty.
                diagram.AxisY.Title.Text = options.YColumn?.FieldName;
                // XColumn is read without a null check, so XY charts need it set.
                diagram.AxisX.Title.Text = options.XColumn.FieldName;

                diagram.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                diagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
        }
    }
}
