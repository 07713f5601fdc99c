/*
 * Describes the columns of the current query result so dashboard code can pick and format chart
 * axes. Each column carries independent type flags, and DashboardMetadata keeps the full list and
 * derives filtered lists from those flags. The chart builder's ObtenerFormato reads IsCurrency,
 * IsPercentage and FormatString.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QueryBuilder.Utilidades.Dashboard
{
    /// <summary>
    /// Metadatos básicos de una columna detectada en el resultado actual.
    /// </summary>
    public class DashboardColumnMetadata
    {
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; set; }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public Type DataType { get; set; }

        public string FormatString { get; set; }

        public bool IsNumeric { get; set; }

        public bool IsText { get; set; }

        public bool IsDate { get; set; }

        public bool IsBoolean { get; set; }

        public bool IsCurrency { get; set; }

        public bool IsPercentage { get; set; }

        /// <summary>
        /// Prefers a non-blank Caption, then FieldName, then an empty string, so it never returns
        /// null.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(this.Caption))
                return this.Caption;

            return this.FieldName ?? string.Empty;
        }
    }

    /// <summary>
    /// Resumen metadata del resultado actual del query.
    /// </summary>
    public class DashboardMetadata
    {
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
        public int GroupCount { get; set; }
        public bool HasFilters { get; set; }

        /// <summary>
        /// Starts empty, so the filtered lists below are empty rather than failing when no columns
        /// are added.
        /// </summary>
        public List<DashboardColumnMetadata> Columns { get; set; } = new List<DashboardColumnMetadata>();

        /// <summary>
        /// Each read runs a new query and returns a new list; adding to it does not change Columns,
        /// and a column with several flags appears in several lists.
        /// </summary>
        public List<DashboardColumnMetadata> NumericColumns =>
            this.Columns.Where(c => c.IsNumeric).ToList();

        public List<DashboardColumnMetadata> TextColumns =>
            this.Columns.Where(c => c.IsText).ToList();

        public List<DashboardColumnMetadata> DateColumns =>
            this.Columns.Where(c => c.IsDate).ToList();

        public List<DashboardColumnMetadata> BooleanColumns =>
            this.Columns.Where(c => c.IsBoolean).ToList();
    }
}
