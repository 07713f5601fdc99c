using System;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace QueryBuilder.Utilidades.Dashboard
{
    /// <summary>
    /// Analiza el resultado mostrado en el grid para el dashboard.
    /// </summary>
    public static class DashboardAnalyzer
    {
        private static readonly Type[] tiposNumericos =
        {
            typeof(byte), typeof(sbyte), typeof(short), typeof(ushort), typeof(int), typeof(uint),
            typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(decimal)
        };

        /// <summary>
        /// Reads the view's counts and one entry per visible column. Currency and percentage come
        /// from the display format MDIPrincipal gives the column: "c2" is money, a "p" format a
        /// percentage.
        /// </summary>
        public static DashboardMetadata Analyze(GridView view)
        {
            var metadata = new DashboardMetadata();

            if (view == null)
                return metadata;

            metadata.RowCount = view.DataRowCount;
            metadata.GroupCount = view.GroupCount;
            metadata.HasFilters = !string.IsNullOrEmpty(view.ActiveFilterString);

            foreach (GridColumn col in view.VisibleColumns)
            {
                Type tipo = Nullable.GetUnderlyingType(col.ColumnType) ?? col.ColumnType;
                string formato = col.DisplayFormat.FormatString ?? string.Empty;

                metadata.Columns.Add(new DashboardColumnMetadata
                {
                    Column = col,
                    FieldName = col.FieldName,
                    Caption = col.Caption,
                    DataType = tipo,
                    FormatString = formato,
                    IsNumeric = tiposNumericos.Contains(tipo),
                    IsText = tipo == typeof(string),
                    IsDate = tipo == typeof(DateTime),
                    IsBoolean = tipo == typeof(bool),
                    IsCurrency = Regex.IsMatch(formato, @"^[cC]\d*$"),
                    IsPercentage = Regex.IsMatch(formato, @"^[pP]\d*$")
                });
            }

            metadata.ColumnCount = metadata.Columns.Count;
            return metadata;
        }

        /// <summary>
        /// A bar chart of the first text column against the first numeric column, summed, top 10.
        /// Either column is null when the result has none of that kind.
        /// </summary>
        public static DashboardChartOptions GetDefaultOptions(DashboardMetadata metadata)
        {
            return new DashboardChartOptions
            {
                Type = DashboardChartOptions.ChartType.Bar,
                XColumn = metadata?.TextColumns.FirstOrDefault(),
                YColumn = metadata?.NumericColumns.FirstOrDefault(),
                Aggregate = DashboardChartOptions.AggregateType.Sum,
                Top = 10
            };
        }
    }
}
