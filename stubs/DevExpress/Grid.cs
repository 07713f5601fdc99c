// Stand-in for DevExpress (not served by any registry here): the data grid of DevExpress.XtraGrid,
// shown through a read-only DataGridView, with its format rules and its exports (xlsx through
// ClosedXML, PDF through PDFsharp, CSV written here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.Export
{
    public enum ClipboardMode { Default, PlainText, Formatted }
}

namespace DevExpress.XtraEditors
{
    public abstract class FormatConditionRuleBase { }

    /// <summary>Held by the grid, not painted.</summary>
    public class FormatConditionRuleDataBar : FormatConditionRuleBase
    {
        public string PredefinedName { get; set; }
    }

    /// <summary>Held by the grid, not painted.</summary>
    public class FormatConditionRuleIconSet : FormatConditionRuleBase { }

    /// <summary>
    /// Paints its Appearance on the cells whose row meets the expression. Two forms are understood:
    /// "[Campo] &lt; 0" and "[Campo] &lt; Today()"; any other expression never applies.
    /// </summary>
    public class FormatConditionRuleExpression : FormatConditionRuleBase
    {
        private static readonly Regex Forma = new Regex(@"^\s*\[(?<campo>[^\]]+)\]\s*<\s*(?<limite>0|Today\(\))\s*$", RegexOptions.IgnoreCase);

        public string Expression { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal bool Cumple(Func<string, object> valorDe)
        {
            var m = Forma.Match(Expression ?? string.Empty);
            if (!m.Success) return false;
            object valor = valorDe(m.Groups["campo"].Value);
            if (m.Groups["limite"].Value == "0")
                return valor is IConvertible && !(valor is string) && !(valor is DateTime) && !(valor is DBNull)
                       && Convert.ToDecimal(valor) < 0;
            return valor is DateTime fecha && fecha < DateTime.Today;
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridFormatRule
    {
        public GridColumn Column { get; set; }
        public FormatConditionRuleBase Rule { get; set; }
    }

    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>
    /// Shows its MainView's rows in a read-only DataGridView. DataSource is a DataSet (with DataMember
    /// naming the table; the first table while DataMember is empty), a DataTable, a DataView or a list.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Tabla = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoGenerateColumns = false,
            RowHeadersVisible = false,
            BackgroundColor = SystemColors.Window,
        };
        private object _dataSource;
        private string _dataMember;
        private BaseView _mainView;

        public GridControl()
        {
            // Own BindingContext: the rows show even before the control sits on a shown form.
            BindingContext = new BindingContext();
            Controls.Add(Tabla);
            MainView = new GridView();
        }

        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public BaseView MainView
        {
            get => _mainView;
            set
            {
                if (_mainView != null && _mainView != value) _mainView.GridControl = null;
                _mainView = value;
                if (value != null) value.GridControl = this;
                Vincular();
            }
        }

        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; Vincular(); }
        }

        public string DataMember
        {
            get => _dataMember;
            set { _dataMember = value; Vincular(); }
        }

        private void Vincular()
        {
            object origen = _dataSource;
            if (origen is System.Data.DataSet ds)
                origen = string.IsNullOrEmpty(_dataMember) ? (ds.Tables.Count > 0 ? ds.Tables[0] : null)
                       : ds.Tables.Contains(_dataMember) ? ds.Tables[_dataMember] : null;
            (MainView as GridView)?.Vincular(origen is IListSource fuente ? fuente.GetList() : origen as IList);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, whereas DevExpress holds back layout and
        /// data updates until EndInit, so here every property set inside such a block takes effect
        /// at once.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        private GridView Vista => (GridView)MainView;

        /// <summary>Writes the visible columns (captions) and rows, as shown, to an Excel workbook.</summary>
        public void ExportToXlsx(string path)
        {
            var columnas = Vista.VisibleColumns;
            using (var libro = new XLWorkbook())
            {
                var hoja = libro.Worksheets.Add("Datos");
                for (int c = 0; c < columnas.Count; c++)
                    hoja.Cell(1, c + 1).Value = columnas[c].Caption;
                hoja.Row(1).Style.Font.Bold = true;
                for (int f = 0; f < Vista.DataRowCount; f++)
                    for (int c = 0; c < columnas.Count; c++)
                        hoja.Cell(f + 2, c + 1).SetValue(Vista.TextoCelda(f, columnas[c]));
                hoja.Columns().AdjustToContents(1, 101);
                // Saved through a stream: ClosedXML refuses a path without an Excel extension.
                using (var archivo = File.Create(path))
                    libro.SaveAs(archivo);
            }
        }

        /// <summary>Writes the visible columns and rows, as shown, as CSV (comma, quoted as needed).</summary>
        public void ExportToCsv(string path)
        {
            var columnas = Vista.VisibleColumns;
            var sb = new StringBuilder();
            sb.AppendLine(string.Join(",", columnas.Select(c => Csv(c.Caption))));
            for (int f = 0; f < Vista.DataRowCount; f++)
                sb.AppendLine(string.Join(",", columnas.Select(c => Csv(Vista.TextoCelda(f, c)))));
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
        }

        private static string Csv(string texto)
        {
            texto = texto ?? string.Empty;
            return texto.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + texto.Replace("\"", "\"\"") + "\"" : texto;
        }

        /// <summary>Writes the visible columns and rows, as shown, as a table on landscape A4 pages.</summary>
        public void ExportToPdf(string path)
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new ResolutorFuentes();
            var columnas = Vista.VisibleColumns;
            var fuente = new XFont(ResolutorFuentes.Familia, 8);
            var negrita = new XFont(ResolutorFuentes.Familia, 8, XFontStyleEx.Bold);
            const double margen = 30, alto = 14;
            using (var doc = new PdfDocument())
            {
                XGraphics g = null;
                double y = 0;
                double[] anchos = null;
                for (int f = -1; f < Vista.DataRowCount; f++)
                {
                    if (g == null || y + alto > g.PageSize.Height - margen)
                    {
                        g?.Dispose();
                        var pagina = doc.AddPage();
                        pagina.Size = PdfSharp.PageSize.A4;
                        pagina.Orientation = PdfSharp.PageOrientation.Landscape;
                        g = XGraphics.FromPdfPage(pagina);
                        anchos = anchos ?? AnchosPdf(columnas, g.PageSize.Width - 2 * margen);
                        y = margen;
                        // Each page starts with the captions.
                        FilaPdf(g, negrita, columnas.Select(c => c.Caption).ToList(), anchos, margen, y);
                        y += alto;
                    }
                    if (f < 0) continue;
                    // Only the plain text is drawn, so column alignment and the colors from format
                    // rules are lost in the PDF, unlike DevExpress, which exports cell
                    // appearances.
                    FilaPdf(g, fuente, columnas.Select(c => Vista.TextoCelda(f, c)).ToList(), anchos, margen, y);
                    y += alto;
                }
                g.Dispose();
                doc.Save(path);
            }
        }

        private static double[] AnchosPdf(IList<GridColumn> columnas, double ancho)
        {
            double total = columnas.Sum(c => Math.Max(c.Width, 20));
            return columnas.Select(c => ancho * Math.Max(c.Width, 20) / total).ToArray();
        }

        private static void FilaPdf(XGraphics g, XFont fuente, IList<string> textos, double[] anchos, double x, double y)
        {
            double inicio = x;
            for (int i = 0; i < textos.Count; i++)
            {
                string texto = textos[i] ?? string.Empty;
                // Text that does not fit is cut, so a long value does not run into the next column.
                while (texto.Length > 1 && g.MeasureString(texto, fuente).Width > anchos[i] - 4)
                    texto = texto.Substring(0, texto.Length - 1);
                g.DrawString(texto, fuente, XBrushes.Black, new XRect(x + 2, y, anchos[i] - 4, 14), XStringFormats.CenterLeft);
                x += anchos[i];
            }
            g.DrawLine(XPens.LightGray, inicio, y + 14, x, y + 14);
        }

        /// <summary>PDFsharp finds no system fonts off Windows: it is handed DejaVu Sans (fonts-dejavu-core) or Arial.</summary>
        private class ResolutorFuentes : IFontResolver
        {
            internal const string Familia = "DejaVu Sans";

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic) =>
                new FontResolverInfo(isBold ? "negrita" : "normal");

            public byte[] GetFont(string faceName)
            {
                bool negrita = faceName == "negrita";
                string[] rutas =
                {
                    "/usr/share/fonts/truetype/dejavu/" + (negrita ? "DejaVuSans-Bold.ttf" : "DejaVuSans.ttf"),
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), negrita ? "arialbd.ttf" : "arial.ttf"),
                };
                return File.ReadAllBytes(rutas.First(File.Exists));
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        internal GridView Vista;
        internal DataGridViewColumn ColumnaTabla;
        private bool _visible = true;
        private int _width = 75;

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public Type ColumnType { get; internal set; } = typeof(object);
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public bool Visible
        {
            get => _visible;
            set { _visible = value; if (ColumnaTabla != null) ColumnaTabla.Visible = value; }
        }

        public int Width
        {
            get => _width;
            set { _width = value; Vista?.AplicarAnchos(); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public virtual GridControl GridControl { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The grid has no filter UI, so there is never an active filter to clear.</summary>
    public class ViewFilter
    {
        public void Clear() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsBehavior
    {
        public DefaultBoolean AlignGroupSummaryInGroupRow { get; set; }
        public bool Editable { get; set; }
    }

    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DevExpress.Export.ClipboardMode ClipboardMode { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
    }

    public class GridOptionsEditForm { public int PopupEditFormWidth { get; set; } }

    public class GridOptionsFilter { public bool AllowFilterEditor { get; set; } }

    public class GridOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public string FindNullPrompt { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool ShowConditionalFormattingItem { get; set; }
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }

    public class GridOptionsView
    {
        private readonly GridView _vista;
        private bool _columnAutoWidth = true;
        internal GridOptionsView(GridView vista) { _vista = vista; }

        public int BestFitMaxRowCount { get; set; } = -1;
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }

        /// <summary>True: the columns fill the grid's width; false: they keep their widths and the grid scrolls.</summary>
        public bool ColumnAutoWidth
        {
            get => _columnAutoWidth;
            set { _columnAutoWidth = value; _vista.AplicarAnchos(); }
        }
    }

    /// <summary>
    /// The grid's view: one GridColumn per bound field, rows read from the bound list. Row handles are
    /// the positions in the list as shown. Grouping, filtering and summaries are not offered.
    /// </summary>
    public class GridView : BaseView
    {
        private IList _lista;
        private PropertyDescriptorCollection _campos;
        private GridControl _gridControl;
        private int _actualizando;

        public GridView()
        {
            OptionsView = new GridOptionsView(this);
            Columns.Cambio = SincronizarColumnas;
            FormatRules.Cambio = RefreshData;
        }

        /// <summary>
        /// Of all the option objects, only OptionsView.ColumnAutoWidth and
        /// OptionsView.BestFitMaxRowCount are read here. Editable, clipboard copying, the find
        /// panel, the auto-filter row, footers and the menu items are therefore stored but have no
        /// effect, and the grid always stays read-only, unlike DevExpress, where these settings
        /// change the grid.
        /// </summary>
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; }

        public ColeccionAvisada<GridColumn> Columns { get; } = new ColeccionAvisada<GridColumn>();
        public ColeccionAvisada<GridFormatRule> FormatRules { get; } = new ColeccionAvisada<GridFormatRule>();
        public List<object> GroupSummary { get; } = new List<object>();
        public ViewFilter ActiveFilter { get; } = new ViewFilter();
        public string ActiveFilterString => string.Empty;
        public int GroupCount => 0;
        /// <summary>
        /// Setting this only stores the number and does not move the DataGridView's current row,
        /// unlike DevExpress, where it focuses that row.
        /// </summary>
        public int FocusedRowHandle { get; set; } = GridControl.InvalidRowHandle;

        public int DataRowCount => _lista?.Count ?? 0;

        public List<GridColumn> VisibleColumns => Columns.Where(c => c.Visible).ToList();

        private DataGridView Tabla => _gridControl?.Tabla;

        public override GridControl GridControl
        {
            get => _gridControl;
            set
            {
                if (_gridControl == value) return;
                if (Tabla != null) { Tabla.CellFormatting -= Tabla_CellFormatting; Tabla.SizeChanged -= Tabla_SizeChanged; }
                _gridControl = value;
                if (Tabla != null) { Tabla.CellFormatting += Tabla_CellFormatting; Tabla.SizeChanged += Tabla_SizeChanged; }
            }
        }

        /// <summary>Binds the list (null clears) and creates one column per field.</summary>
        internal void Vincular(IList lista)
        {
            _lista = lista;
            _campos = lista == null ? null : ListBindingHelper.GetListItemProperties(lista);
            if (Tabla != null) { Tabla.DataSource = null; Tabla.Columns.Clear(); }
            Columns.Cambio = null;
            Columns.Clear();
            if (_campos != null)
                foreach (PropertyDescriptor campo in _campos)
                    Columns.Add(new GridColumn
                    {
                        FieldName = campo.Name,
                        Caption = campo.DisplayName,
                        ColumnType = Nullable.GetUnderlyingType(campo.PropertyType) ?? campo.PropertyType,
                    });
            Columns.Cambio = SincronizarColumnas;
            SincronizarColumnas();
            if (Tabla != null) Tabla.DataSource = lista;
        }

        /// <summary>Makes the DataGridView's columns match Columns.</summary>
        private void SincronizarColumnas()
        {
            if (Tabla == null) return;
            Tabla.Columns.Clear();
            foreach (var col in Columns)
            {
                col.Vista = this;
                col.ColumnaTabla = new DataGridViewTextBoxColumn
                {
                    DataPropertyName = col.FieldName,
                    HeaderText = col.Caption,
                    Name = col.FieldName,
                    Visible = col.Visible,
                };
                Tabla.Columns.Add(col.ColumnaTabla);
            }
            AplicarAnchos();
        }

        /// <summary>
        /// Shows each column at its Width; with ColumnAutoWidth the visible columns are stretched or
        /// shrunk in proportion to fill the grid's width.
        /// </summary>
        internal void AplicarAnchos()
        {
            if (Tabla == null) return;
            int total = VisibleColumns.Sum(c => c.Width);
            int disponible = Tabla.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
            bool llenar = OptionsView.ColumnAutoWidth && total > 0 && disponible > 0;
            foreach (var col in Columns.Where(c => c.ColumnaTabla != null))
                col.ColumnaTabla.Width = Math.Max(llenar ? col.Width * disponible / total : col.Width, 5);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            var campo = _campos?.Find(fieldName ?? string.Empty, true);
            if (campo == null || rowHandle < 0 || rowHandle >= DataRowCount) return null;
            return campo.GetValue(_lista[rowHandle]);
        }

        /// <summary>The cell's text as shown (the column's DisplayFormat applied).</summary>
        internal string TextoCelda(int rowHandle, GridColumn column) =>
            column.DisplayFormat.GetDisplayText(GetRowCellValue(rowHandle, column));

        /// <summary>Sizes each column to its caption and the text of the first BestFitMaxRowCount rows.</summary>
        public void BestFitColumns()
        {
            int filas = OptionsView.BestFitMaxRowCount > 0 ? Math.Min(OptionsView.BestFitMaxRowCount, DataRowCount) : DataRowCount;
            var fuente = Tabla?.Font ?? Control.DefaultFont;
            BeginUpdate();
            foreach (var col in Columns)
            {
                int ancho = TextRenderer.MeasureText(col.Caption ?? string.Empty, fuente).Width;
                for (int f = 0; f < filas; f++)
                    ancho = Math.Max(ancho, TextRenderer.MeasureText(TextoCelda(f, col), fuente).Width);
                col.Width = ancho + 16;
            }
            EndUpdate();
        }

        public void BeginUpdate() { _actualizando++; }

        public void EndUpdate()
        {
            if (_actualizando > 0) _actualizando--;
            RefreshData();
        }

        public void RefreshData() { if (_actualizando == 0) Tabla?.Invalidate(); }

        public void ClearSorting()
        {
            if (_lista is System.Data.DataView vista) vista.Sort = string.Empty;
        }

        public void ClearSelection() => Tabla?.ClearSelection();

        // No filter or grouping UI exists, so there is nothing to clear.
        public void ClearColumnsFilter() { }
        public void ClearGrouping() { }

        private void Tabla_SizeChanged(object sender, EventArgs e) => AplicarAnchos();

        /// <summary>Shows the column's DisplayFormat and alignment, and paints the expression rules met by the row.</summary>
        private void Tabla_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var col = Columns.FirstOrDefault(c => c.ColumnaTabla == Tabla.Columns[e.ColumnIndex]);
            if (col == null || e.RowIndex < 0) return;
            e.Value = col.DisplayFormat.GetDisplayText(e.Value);
            e.FormattingApplied = true;
            // Only HAlignment of AppearanceCell is applied, and Near or Default leave the
            // DataGridView's own alignment; the cell's colors and font are ignored here, unlike
            // DevExpress, which paints them.
            switch (col.AppearanceCell.TextOptions.HAlignment)
            {
                case HorzAlignment.Far: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; break;
                case HorzAlignment.Center: e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
            }
            foreach (var regla in FormatRules)
            {
                if (regla.Column != col || !(regla.Rule is FormatConditionRuleExpression expresion)) continue;
                if (!expresion.Cumple(campo => GetRowCellValue(e.RowIndex, campo))) continue;
                if (expresion.Appearance.Options.UseBackColor) e.CellStyle.BackColor = expresion.Appearance.BackColor;
                if (expresion.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = expresion.Appearance.ForeColor;
            }
        }
    }
}
