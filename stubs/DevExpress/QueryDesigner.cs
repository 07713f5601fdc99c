// Stand-in for DevExpress (not served by any registry here): the query designer of
// DevExpress.DataAccess.UI.Sql, as a plain dialog. It gets its schema from the caller's runner
// delegate (called with a null schema and the source's connection; a runner without a schema makes
// the dialog read the connection's own), lists the tables and views, and builds a SelectQuery from
// a table's ticked columns (none ticked: all) or, when the context allows it, a CustomSqlQuery.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.Sql;
using DevExpress.Xpo.DB;

namespace DevExpress.DataAccess.UI.Sql
{
    public class QueryBuilderEditQueryContext
    {
        public bool EnableCustomSql { get; set; }
    }

    public delegate QueryBuilderRunner QueryBuilderRunnerDelegate(DBSchema dbSchema, SqlDataConnection connection, QueryBuilderEditQueryContext context);

    public class QueryBuilderRunner
    {
        public QueryBuilderRunner(DBSchema dbSchema, SqlDataConnection connection, QueryBuilderEditQueryContext context)
        { DBSchema = dbSchema; Connection = connection; Context = context; }
        public DBSchema DBSchema { get; }
        public SqlDataConnection Connection { get; }
        public QueryBuilderEditQueryContext Context { get; }

        /// <summary>Shows the dialog for the query (null: a new one); the built query, or null on Cancel.</summary>
        public SqlQuery Run(SqlQuery query)
        {
            using (var form = new QueryDesignerForm(DBSchema ?? Connection.GetDBSchema(), Context?.EnableCustomSql == true, query))
                return form.ShowDialog() == DialogResult.OK ? form.Query : null;
        }
    }

    public static class SqlDataSourceUIHelper
    {
        public static bool AddQueryWithQueryBuilder(SqlDataSource dataSource, QueryBuilderEditQueryContext context, QueryBuilderRunnerDelegate runner)
        {
            var query = runner(null, dataSource.Connection, context).Run(null);
            if (query == null) return false;
            dataSource.Queries.Add(query);
            return true;
        }

        /// <summary>Changes the query in place; a query of the other kind replaces it in its source.</summary>
        public static bool EditQueryWithQueryBuilder(SqlQuery query, QueryBuilderEditQueryContext context, QueryBuilderRunnerDelegate runner)
        {
            var source = query.DataSource ?? throw new InvalidOperationException("The query belongs to no SqlDataSource.");
            var nueva = runner(null, source.Connection, context).Run(query);
            if (nueva == null) return false;
            if (nueva is CustomSqlQuery nc && query is CustomSqlQuery cq) cq.Sql = nc.Sql;
            else if (nueva is SelectQuery ns && query is SelectQuery sq)
            {
                sq.Table = ns.Table;
                sq.Name = ns.Name;
                sq.Columns.Clear();
                sq.Columns.AddRange(ns.Columns);
            }
            else source.Queries[source.Queries.IndexOf(query)] = nueva;
            return true;
        }
    }

    internal class QueryDesignerForm : Form
    {
        private readonly ListBox lstTablas = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name", IntegralHeight = false };
        private readonly CheckedListBox lstColumnas = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
        private readonly CheckBox chkSql = new CheckBox { Text = "SQL personalizado", AutoSize = true };
        private readonly TextBox txtSql = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, Enabled = false, Font = new Font(FontFamily.GenericMonospace, 9f) };
        private readonly string nombreCustom;

        public SqlQuery Query { get; private set; }

        public QueryDesignerForm(DBSchema schema, bool customSql, SqlQuery query)
        {
            Text = "Diseñador de consultas";
            Size = new Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            nombreCustom = query is CustomSqlQuery ? query.Name : "Consulta";

            var btnOk = new Button { Text = "Aceptar", AutoSize = true };
            var btnCancelar = new Button { Text = "Cancelar", AutoSize = true, DialogResult = DialogResult.Cancel };
            var botones = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            botones.Controls.AddRange(new Control[] { btnCancelar, btnOk });

            var tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 5, Padding = new Padding(6) };
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250));
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var estilo in new[] { SizeType.AutoSize, SizeType.Percent, SizeType.AutoSize, SizeType.Percent, SizeType.AutoSize })
                tabla.RowStyles.Add(estilo == SizeType.Percent ? new RowStyle(estilo, 50) : new RowStyle(estilo));
            tabla.Controls.Add(new Label { Text = "Tablas y vistas", AutoSize = true }, 0, 0);
            tabla.Controls.Add(new Label { Text = "Columnas (ninguna marcada: todas)", AutoSize = true }, 1, 0);
            tabla.Controls.Add(lstTablas, 0, 1);
            tabla.SetRowSpan(lstTablas, 3);
            tabla.Controls.Add(lstColumnas, 1, 1);
            tabla.Controls.Add(chkSql, 1, 2);
            tabla.Controls.Add(txtSql, 1, 3);
            tabla.Controls.Add(botones, 0, 4);
            tabla.SetColumnSpan(botones, 2);
            Controls.Add(tabla);
            CancelButton = btnCancelar;

            lstTablas.Items.AddRange((schema?.Tables ?? new DBTable[0]).Concat(schema?.Views ?? new DBTable[0]).ToArray<object>());
            lstTablas.SelectedIndexChanged += (s, e) =>
            {
                lstColumnas.Items.Clear();
                if (lstTablas.SelectedItem is DBTable t) lstColumnas.Items.AddRange(t.Columns.Select(c => c.Name).ToArray<object>());
            };
            chkSql.Enabled = customSql;
            chkSql.CheckedChanged += (s, e) => { txtSql.Enabled = chkSql.Checked; lstTablas.Enabled = lstColumnas.Enabled = !chkSql.Checked; };
            btnOk.Click += (s, e) => Aceptar();

            if (query is SelectQuery sq)
            {
                lstTablas.SelectedItem = lstTablas.Items.Cast<DBTable>().FirstOrDefault(t => t.Name == sq.Table);
                for (int i = 0; i < lstColumnas.Items.Count; i++)
                    lstColumnas.SetItemChecked(i, sq.Columns.Contains((string)lstColumnas.Items[i]));
            }
            else if (query is CustomSqlQuery cq)
            {
                txtSql.Text = cq.Sql;
                chkSql.Checked = true;
            }
        }

        private void Aceptar()
        {
            if (chkSql.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtSql.Text)) { MessageBox.Show(this, "Escriba la consulta SQL."); return; }
                Query = new CustomSqlQuery(nombreCustom, txtSql.Text);
            }
            else
            {
                if (!(lstTablas.SelectedItem is DBTable t)) { MessageBox.Show(this, "Seleccione una tabla o vista."); return; }
                // A query built here reads a single table or view with no joins, filters or
                // sorting, unlike the DevExpress Query Builder, which can join several tables and
                // set filters, grouping and sorting.
                Query = new SelectQuery(t.Name, lstColumnas.CheckedItems.Cast<string>().ToArray());
            }
            DialogResult = DialogResult.OK;
        }
    }
}
