/*
 * Drives MDIPrincipal through its private fields and methods by reflection, skipping the Load and
 * dialogs: each test plants a connection and SQL data source, adds a custom SQL or visual query,
 * runs obtenerResultado and checks the grid's rows, formats, conditional rules, record counter,
 * schema lists, saved visual queries and the dashboard. All read the five-row ventas table of
 * qb_ventas on the local MySQL-type and PostgreSQL servers, or qb_oracle through the Oracle client
 * types, which here forward to PostgreSQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.DataAccess.Sql;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using QueryBuilder.Configuracion;
using QueryBuilder.Utilidades.Dashboard;
using QueryBuilder.Utilidades.QueryDocuments;
using Xunit;

// The tests share the current connection and the settings files, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QueryBuilder.Tests
{
    /// <summary>
    /// The main window's jobs, run through its own private steps (its Load and buttons open dialogs)
    /// against the local MariaDB and PostgreSQL of .ci/databases.
    /// </summary>
    public class MDIPrincipalTests
    {
        /// <summary>
        /// Private instance members only; a failure inside an invoked method reaches the test
        /// wrapped in TargetInvocationException.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        private static object Llamar(MDIPrincipal form, string metodo, params object[] argumentos) =>
            typeof(MDIPrincipal).GetMethod(metodo, Privado).Invoke(form, argumentos);

        private static T Campo<T>(MDIPrincipal form, string nombre) =>
            (T)typeof(MDIPrincipal).GetField(nombre, Privado).GetValue(form);

        /// <summary>What MDIPrincipal_Load does once the user accepts a database in frmBasesDatos.</summary>
        private static MDIPrincipal Conectar(TipoBDMS motor, string servidor, string baseDatos)
        {
            // Sets both the global current connection and the form's _sqlDataSource and tipoBDMS
            // fields, so the form's later steps see one database on one engine.
            var conexion = new ConexionManager(new ConexionConfig(motor, servidor, "qb", "qb")) { BDSeleccionada = baseDatos };
            ConexionManager.GlobalManager.ConexionActual = conexion;
            var form = new MDIPrincipal();
            typeof(MDIPrincipal).GetField("_sqlDataSource", Privado).SetValue(form, Llamar(form, "CrearSqlDataSource", conexion));
            typeof(MDIPrincipal).GetField("tipoBDMS", Privado).SetValue(form, motor);
            return form;
        }

        private static SqlDataSource Origen(MDIPrincipal form) => Campo<SqlDataSource>(form, "_sqlDataSource");
        private static GridView Vista(MDIPrincipal form) => Campo<GridView>(form, "dgvResultadoSource");

        [Fact]
        public void ConsultaSqlEnMariaDB_LlenaElGridConFormatosYReglas()
        {
            using (var form = Conectar(TipoBDMS.MySQL, "localhost", "qb_ventas"))
            {
                Origen(form).Queries.Add(new CustomSqlQuery("ventas", "SELECT producto, categoria, precio, margen, fecha FROM ventas"));

                Assert.True((bool)Llamar(form, "obtenerResultado"));

                var vista = Vista(form);
                Assert.Equal(5, vista.DataRowCount);
                // Besides the data, the run applies display formats (c2 on precio, dd/MM/yyyy on
                // fecha) and expression rules for a negative margen and a past fecha.
                Assert.Equal("c2", vista.Columns.First(c => c.FieldName == "precio").DisplayFormat.FormatString);
                Assert.Equal("dd/MM/yyyy", vista.Columns.First(c => c.FieldName == "fecha").DisplayFormat.FormatString);
                var expresiones = vista.FormatRules.Select(r => r.Rule).OfType<FormatConditionRuleExpression>().Select(r => r.Expression);
                Assert.Contains("[margen] < 0", expresiones);
                Assert.Contains("[fecha] < Today()", expresiones);
                // The counter caption carries the row count after the label.
                Assert.Equal("Registros totales: 5", Campo<BarStaticItem>(form, "lblNumRegistros").Caption);
            }
        }

        [Fact]
        public void ConsultaVisualEnPostgreSQL_ListaLasTablasYLlenaElGrid()
        {
            using (var form = Conectar(TipoBDMS.PostgreSQL, "localhost", "qb_ventas"))
            {
                // The listing splits tables from views, with v_resumen among the views.
                var esquema = (DBSchema)Llamar(form, "ObtenerSchema", Origen(form).Connection, true);
                Assert.Contains("ventas", esquema.Tables.Select(t => t.Name));
                Assert.Contains("v_resumen", esquema.Views.Select(v => v.Name));

                Origen(form).Queries.Add(new SelectQuery("ventas", "producto", "precio"));

                Assert.True((bool)Llamar(form, "obtenerResultado"));
                Assert.Equal(5, Vista(form).DataRowCount);
                // A visual query of two named columns yields exactly those grid columns, in that
                // order.
                Assert.Equal(new[] { "producto", "precio" }, Vista(form).Columns.Select(c => c.FieldName));
            }
        }

        [Fact]
        public void EsquemaOracle_SoloMuestraLasTablasDelEsquemaElegido()
        {
            // The Oracle server string localhost:5432/qb_oracle is read as host, port and
            // database, and the chosen database VENTAS acts as the schema: every listed table
            // carries the VENTAS. prefix, and COMPRAS.PROVEEDORES from another schema is left out.
            using (var form = Conectar(TipoBDMS.Oracle, "localhost:5432/qb_oracle", "VENTAS"))
            {
                var esquema = (DBSchema)Llamar(form, "ObtenerSchema", Origen(form).Connection, true);
                Assert.DoesNotContain("COMPRAS.PROVEEDORES", esquema.Tables.Select(t => t.Name));
                Assert.All(esquema.Tables, t => Assert.StartsWith("VENTAS.", t.Name));

                // Uses the schema's own qualified name so the query targets VENTAS.VENTAS.
                Origen(form).Queries.Add(new SelectQuery(esquema.Tables.First(t => t.Name == "VENTAS.VENTAS").Name));

                Assert.True((bool)Llamar(form, "obtenerResultado"));
                Assert.Equal(5, Vista(form).DataRowCount);
            }
        }

        [Fact]
        public void ConsultaVisualGuardada_SeAbreDeNuevoYSeEjecuta()
        {
            // GetVisualQueryFileName maps this unique .sql path to the file a visual query is
            // saved under; saving then reopening through AbrirConsultaVisual must leave one
            // SelectQuery as the only query and run it into the grid.
            var archivoSql = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sql");
            using (var form = Conectar(TipoBDMS.MySQL, "localhost", "qb_ventas"))
            {
                QueryDocumentService.Save(QueryDocumentService.GetVisualQueryFileName(archivoSql), new SelectQuery("ventas", "categoria"));

                Assert.True((bool)Llamar(form, "AbrirConsultaVisual", QueryDocumentService.GetVisualQueryFileName(archivoSql)));
                Assert.IsType<SelectQuery>(Origen(form).Queries.Single());
                Assert.Equal(5, Vista(form).DataRowCount);
            }
        }

        [Fact]
        public void LimpiarPantallaYFormatoInteligente_QuitanConsultaYReglas()
        {
            using (var form = Conectar(TipoBDMS.MySQL, "localhost", "qb_ventas"))
            {
                Origen(form).Queries.Add(new CustomSqlQuery("ventas", "SELECT precio, margen FROM ventas"));
                Llamar(form, "obtenerResultado");
                var interruptor = Campo<BarToggleSwitchItem>(form, "chtFormatoCondicional");

                // Turning the switch off clears the rules at once, and turning it back on paints
                // them again without rerunning the query.
                interruptor.Checked = false;
                Assert.Empty(Vista(form).FormatRules);
                // Running the query again while the switch is off paints no rules.
                Llamar(form, "obtenerResultado");
                Assert.Empty(Vista(form).FormatRules);
                interruptor.Checked = true;
                Assert.NotEmpty(Vista(form).FormatRules);

                // ResetearPantalla drops the queries and grid columns and leaves the counter
                // caption with no number.
                Llamar(form, "ResetearPantalla");
                Assert.Empty(Origen(form).Queries);
                Assert.Empty(Vista(form).Columns);
                Assert.Equal("Registros totales:", Campo<BarStaticItem>(form, "lblNumRegistros").Caption);

                // Changing database with no query (CambiarDeDB: a reset, then a new source) drops
                // the cached tables of the old database.
                Llamar(form, "ObtenerSchema", Origen(form).Connection, true);
                Llamar(form, "ResetearPantalla");
                var inventario = new ConexionManager(new ConexionConfig(TipoBDMS.MySQL, "localhost", "qb", "qb")) { BDSeleccionada = "qb_inventario" };
                typeof(MDIPrincipal).GetField("_sqlDataSource", Privado).SetValue(form, Llamar(form, "CrearSqlDataSource", inventario));
                var esquema = (DBSchema)Llamar(form, "ObtenerSchema", Origen(form).Connection, true);
                // qb_inventario holds only productos, so any table kept from qb_ventas would break
                // this exact match.
                Assert.Equal(new[] { "productos" }, esquema.Tables.Select(t => t.Name));
            }
        }

        [Fact]
        public void Dashboard_MuestraKPIsYGraficoYCambiaConLosCombos()
        {
            using (var form = Conectar(TipoBDMS.PostgreSQL, "localhost", "qb_ventas"))
            {
                Origen(form).Queries.Add(new CustomSqlQuery("ventas", "SELECT categoria, precio FROM ventas"));
                Llamar(form, "obtenerResultado");

                var pestañas = Campo<XtraTabControl>(form, "tcPrincipal");
                // Setting SelectedTabPage raises SelectedPageChanged once in this tab control; the
                // dashboard labels and chart are read only after the switch.
                pestañas.SelectedTabPage = Campo<XtraTabPage>(form, "tpDashboard");

                Assert.Equal("5", Campo<LabelControl>(form, "lblRegistrosValor").Text);
                var grafico = Campo<ChartControl>(form, "chartPrincipal");
                // Written as 3 + 2: the legend's custom items, of which the last is the total line
                // checked after the Count change.
                Assert.Equal(3 + 2, grafico.Legend.CustomItems.Count);
                Assert.IsType<XYDiagram>(grafico.Diagram);

                // Setting a combo's EditValue redraws the chart at once; counting the five rows
                // gives Total: 5 on one series.
                Campo<ComboBoxEdit>(form, "cboAgregado").EditValue = DashboardChartOptions.AggregateType.Count;
                Assert.Equal("Total: 5", grafico.Legend.CustomItems.Last().Text);
                Assert.Single(grafico.Series);

                Campo<ComboBoxEdit>(form, "cboChartTipo").EditValue = DashboardChartOptions.ChartType.Pie;
                // A pie chart leaves the chart with no diagram, unlike the bar's XYDiagram.
                Assert.Null(grafico.Diagram);
            }
        }
    }
}
