/*
 * Carries the user's chart choices to DashboardChartBuilder: chart kind, category and value
 * columns, aggregate and a row limit.
 */
using System;

namespace QueryBuilder.Utilidades.Dashboard
{
    /// <summary>
    /// Configuración del gráfico dinámico del dashboard.
    /// </summary>
    public class DashboardChartOptions
    {
        public enum ChartType
        {
            Bar,
            Line,
            Area,
            Donut,
            Pie
        }

        public enum AggregateType
        {
            Sum,
            Average,
            Count,
            Max,
            Min
        }

        public ChartType Type { get; set; }

        public DashboardColumnMetadata XColumn { get; set; }

        public DashboardColumnMetadata YColumn { get; set; }

        public AggregateType Aggregate { get; set; }

        /// <summary>
        /// Defaults to 10; Type and Aggregate default to their first members, Bar and Sum.
        /// </summary>
        public int Top { get; set; } = 10;
    }
}
