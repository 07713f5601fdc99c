using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace QueryBuilder.Utilidades.Dashboard
{
    /// <summary>
    /// Prepara los datos agregados que muestra el gráfico del dashboard.
    /// </summary>
    public static class DashboardChartDataBuilder
    {
        /// <summary>
        /// Groups the view's rows by the X column and aggregates the Y column, largest value first
        /// and at most Top rows. Count counts the rows of each category; the other aggregates skip
        /// null values. Without an X column, or a Y column for any aggregate but Count, the table has
        /// no rows.
        /// </summary>
        public static DataTable CrearChartData(GridView view, DashboardChartOptions options)
        {
            var data = new DataTable("ChartData");
            data.Columns.Add("Categoria", typeof(string));
            data.Columns.Add("Valor", typeof(decimal));

            if (view == null || options?.XColumn == null
                || (options.YColumn == null && options.Aggregate != DashboardChartOptions.AggregateType.Count))
                return data;

            var grupos = new Dictionary<string, List<object>>();

            for (int fila = 0; fila < view.DataRowCount; fila++)
            {
                string categoria = Convert.ToString(view.GetRowCellValue(fila, options.XColumn.FieldName));

                if (!grupos.TryGetValue(categoria, out var valores))
                    grupos[categoria] = valores = new List<object>();

                valores.Add(options.YColumn == null ? null : view.GetRowCellValue(fila, options.YColumn.FieldName));
            }

            var resultado = grupos
                .Select(g => new { Categoria = g.Key, Valor = Agregar(g.Value, options.Aggregate) })
                .OrderByDescending(r => r.Valor);

            foreach (var r in options.Top > 0 ? resultado.Take(options.Top) : resultado)
                data.Rows.Add(r.Categoria, r.Valor);

            return data;
        }

        private static decimal Agregar(List<object> valores, DashboardChartOptions.AggregateType agregado)
        {
            if (agregado == DashboardChartOptions.AggregateType.Count)
                return valores.Count;

            var numeros = valores
                .Where(v => v != null && !(v is DBNull))
                .Select(v => Convert.ToDecimal(v))
                .ToList();

            if (numeros.Count == 0)
                return 0;

            switch (agregado)
            {
                case DashboardChartOptions.AggregateType.Average: return numeros.Average();
                case DashboardChartOptions.AggregateType.Max: return numeros.Max();
                case DashboardChartOptions.AggregateType.Min: return numeros.Min();
                default: return numeros.Sum();
            }
        }
    }
}
