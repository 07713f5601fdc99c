/*
 * Runs the main ribbon window of a SQL query tool. It loads the saved server configuration, asks
 * for a database and builds a DevExpress SqlDataSource for the chosen engine. It then lets the
 * user design or import one query, checks the query's SQL text with the nested SqlValidator and
 * fills the result grid with formatting. A dashboard tab summarises that grid. State is shared
 * through fields: _sqlDataSource, whose Queries[0] is the only query any method reads, plus
 * _schemaCache, tipoBDMS and the dashboard options. The data source must be created, by the Load
 * handler or CambiarDeDB, before the designer, open and save paths can work, and ResetearPantalla
 * clears the query, cache and grid between sessions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Sql;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using QueryBuilder.Configuracion;
using QueryBuilder.Formularios;
using QueryBuilder.Utilidades;
using QueryBuilder.Utilidades.Dashboard;
using QueryBuilder.Utilidades.QueryDocuments;
using System.Text.RegularExpressions;

namespace QueryBuilder
{
    public class MDIPrincipal : RibbonForm
    {
        // Esquema en caché, necesario para que QueryBuilder conozca la estructura de la DB
        private DBSchema _schemaCache;

        // Origen de datos SQL Server (Tablas, Vistas, SP)
        private SqlDataSource _sqlDataSource;
        /// <summary>
        /// Engine of the active connection. It picks the dialect rules in SqlValidator, the Oracle
        /// schema filtering in ObtenerSchema and the status bar caption. It is assigned only after
        /// a data source has been created and filled for the connection.
        /// </summary>
        private TipoBDMS tipoBDMS;
        /// <summary>
        /// Database name, or Oracle schema name, taken from the database dialog and shown in the
        /// status bar through ObtenerEtiquetaNombreBD.
        /// </summary>
        private string nombreBD = string.Empty;

        /// <summary>
        /// Chart settings for the dashboard. Null means the next ActualizarDashboard call takes
        /// defaults from the analyzer, which is why obtenerResultado and ResetearPantalla set it to
        /// null whenever the result columns change.
        /// </summary>
        private DashboardChartOptions _dashboardOptions;
        /// <summary>
        /// Column analysis of the current grid result. It is recomputed each time the dashboard tab
        /// is shown and feeds both the KPI labels and the combo lists.
        /// </summary>
        private DashboardMetadata _dashboardMetadata;

        /// <summary>
        /// True while InicializarCombosDashboard fills the combos, so the EditValueChanged handlers
        /// ignore the values it assigns and the chart is not rebuilt once per combo.
        /// </summary>
        private bool _initControlsDashboard = false;

        /// <summary>
        /// Designer container released in Dispose. The controls declared below are created and
        /// wired in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl rcPrincipal;
        private DevExpress.XtraBars.BarButtonItem btnNuevaConsulta;
        private DevExpress.XtraBars.BarButtonItem btnImportarConsulta;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpInicio;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgQuery;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit1;
        private DevExpress.XtraBars.BarButtonItem btnExportarConsulta;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpConfiguracion;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgServidor;
        private DevExpress.XtraBars.BarButtonItem btnConfigurarServidor;
        private DevExpress.XtraBars.BarButtonItem btnImprimirExcel;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgImprimir;
        private DevExpress.XtraGrid.GridControl dgvResultado;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvResultadoSource;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit2;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit3;
        private DevExpress.XtraBars.BarButtonItem btnImprimirPDF;
        private DevExpress.XtraBars.BarButtonItem btnExportarJSON;
        private DevExpress.XtraBars.BarButtonItem btnExportarCSV;
        private DevExpress.XtraBars.BarButtonItem btnExportarXML;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgExportar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgAcercaDe;
        private DevExpress.XtraBars.BarButtonItem btnAcercaDe;
        private DevExpress.XtraBars.BarButtonItem btnCambiarBaseDatos;
        private DevExpress.XtraBars.BarButtonItem btnLimpiarPantalla;
        private DevExpress.XtraBars.BarCheckItem chkFormatoCondicional;
        private DevExpress.XtraBars.Ribbon.RibbonPage rpHerramientas;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgEntorno;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgVisualizacion;
        private DevExpress.XtraBars.SkinDropDownButtonItem sbiApariencia;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgApariencia;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraBars.BarToggleSwitchItem chtFormatoCondicional;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgiTema;
        private DevExpress.XtraBars.BarStaticItem lblTipoDBMS;
        private DevExpress.XtraBars.BarStaticItem lblNombreBD;
        private DevExpress.XtraBars.BarStaticItem lblNumRegistros;
        private DevExpress.XtraBars.BarStaticItem lblTiempoQuery;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
        private DevExpress.XtraTab.XtraTabControl tcPrincipal;
        private DevExpress.XtraTab.XtraTabPage tpResultado;
        private DevExpress.XtraTab.XtraTabPage tpDashboard;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl pnlRegistros;
        private DevExpress.XtraEditors.PanelControl pnlColumnas;
        private DevExpress.XtraEditors.PanelControl pnlNumericas;
        private DevExpress.XtraEditors.PanelControl pnlAgrupaciones;
        private DevExpress.XtraEditors.LabelControl lblRegistrosValor;
        private DevExpress.XtraEditors.LabelControl lblRegistrosTitulo;
        private DevExpress.XtraEditors.LabelControl lblColumnasValor;
        private DevExpress.XtraEditors.LabelControl lblColumnasTitulo;
        private DevExpress.XtraEditors.LabelControl lblNumericasValor;
        private DevExpress.XtraEditors.LabelControl lblNumericasTitulo;
        private DevExpress.XtraEditors.LabelControl lblAgrupacionesValor;
        private DevExpress.XtraEditors.LabelControl lblAgrupacionesTitulo;
        private DevExpress.XtraLayout.LayoutControlItem layoutPnlRegistros;
        private DevExpress.XtraLayout.LayoutControlItem layoutPnlColumnas;
        private DevExpress.XtraLayout.LayoutControlItem layoutPnlNumericas;
        private DevExpress.XtraLayout.LayoutControlItem layoutPnlAgrupaciones;
        private DevExpress.XtraLayout.LayoutControlGroup layoutKpiGroup;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraCharts.ChartControl chartPrincipal;
        private DevExpress.XtraLayout.LayoutControlItem layoutChartControl;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgSalir;
        private DevExpress.XtraBars.BarButtonItem btnSalir;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.ComboBoxEdit cboChartTipo;
        private DevExpress.XtraEditors.ComboBoxEdit cboEjeX;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupOptions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutChartOptions;
        private DevExpress.XtraEditors.ComboBoxEdit cboEjeY;
        private DevExpress.XtraEditors.ComboBoxEdit cboAgregado;
        private DevExpress.XtraEditors.ComboBoxEdit cboTop;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraBars.BarCheckItem chkIncluirGrafico;
        private DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit repositoryItemRibbonSearchEdit4;

        /// <summary>
        /// Text checks run before SQL is filled, saved or imported. A rejection is signalled by
        /// throwing InvalidOperationException, which the callers catch to show a "blocked" warning
        /// instead of a generic error.
        /// </summary>
        public static class SqlValidator
        {
            /// <summary>
            /// Rejects empty or whitespace text first, then any listed keyword, then at most one
            /// dialect clash for the given engine. It returns normally when nothing matches.
            /// </summary>
            public static void ValidarSqlPorMotor(string query, TipoBDMS tipoBDMS)
            {
                if (string.IsNullOrWhiteSpace(query))
                    throw new InvalidOperationException("El SQL está vacío.");

                // Upper-casing once makes every pattern below case-insensitive, so "drop table x"
                // is caught by DROP.
                string upper = query.ToUpperInvariant();

                // Palabras peligrosas comunes a todos
                string[] peligrosos = { "DELETE", "UPDATE", "INSERT", "DROP", "TRUNCATE", "ALTER",
                                        "MERGE", "CREATE", "INTO", "EXEC", "EXECUTE", "CALL", "GRANT", "REVOKE" };
                foreach (var p in peligrosos)
                {
                    // \b needs a change between a word and a non-word character, and underscore
                    // counts as a word character, so "LAST_UPDATE" and "UPDATED_AT" pass while
                    // "t.update" is caught. The whole text is scanned, so keywords inside string
                    // literals or comments also match, and INTO rejects SELECT ... INTO.
                    if (Regex.IsMatch(upper, @"\b" + p + @"\b"))
                        throw new InvalidOperationException($"La sentencia '{p}' no está permitida.");
                }

                // Engines that have no case here get only the common keyword check.
                switch (tipoBDMS)
                {
                    case TipoBDMS.SQLServer:
                        if (Regex.IsMatch(upper, @"\bLIMIT\b"))
                            throw new InvalidOperationException("SQL Server no soporta 'LIMIT'. Use TOP o OFFSET FETCH.");
                        break;

                    case TipoBDMS.MySQL:
                        // The pattern needs the empty parentheses, so a call GETDATE() is rejected
                        // but a column named GETDATE is not.
                        if (Regex.IsMatch(upper, @"\bGETDATE\(\)"))
                            throw new InvalidOperationException("MySQL no soporta GETDATE(). Use NOW() o CURRENT_TIMESTAMP.");
                        break;

                    case TipoBDMS.PostgreSQL:
                        if (Regex.IsMatch(upper, @"\bTOP\b"))
                            throw new InvalidOperationException("PostgreSQL no soporta 'TOP'. Use LIMIT u OFFSET.");
                        break;

                    case TipoBDMS.Oracle:
                        if (Regex.IsMatch(upper, @"\bLIMIT\b"))
                            throw new InvalidOperationException("Oracle no soporta 'LIMIT'. Use ROWNUM o FETCH FIRST.");
                        break;
                }
            }
        }
        /// <summary>
        /// InitializeComponent must run first because ConfigurarTooltips attaches text to ribbon
        /// items created there.
        /// </summary>
        public MDIPrincipal()
        {
            InitializeComponent();
            ConfigurarTooltips();
        }

        /// <summary>
        /// Builds the title from the assembly version and makes sure a saved configuration exists,
        /// offering the configuration dialog when it does not. It then asks for a database and, on
        /// acceptance, creates _sqlDataSource and records the engine and name. The six
        /// query-related ribbon groups and the status captions follow the dialog result, and any
        /// exception disables those groups and shows the message.
        /// </summary>
        private void MDIPrincipal_Load(object sender, EventArgs e)
        {
            try
            {
                // Cargar configuración al abrir la aplicación
                var defaultTitle = "Query Builder - Constructor de Consultas";
                var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                this.Text = defaultTitle + " - " + version.ToString();

                var config = ConfigArchivo.CargarConfiguracion();

                // With no saved configuration there is no connection to use, so every group that
                // needs one stays disabled until the configuration dialog saves one.
                if (config == null)
                {
                    // No existe ninguna configuración
                    this.rgQuery.Enabled = false;
                    this.rgImprimir.Enabled = false;
                    this.rgExportar.Enabled = false;
                    this.rgEntorno.Enabled = false;
                    this.rgVisualizacion.Enabled = false;
                    this.rgApariencia.Enabled = false;

                    DevExpress.XtraEditors.XtraMessageBox.Show(
                        "No se encontró ninguna configuración.\n\n Configure un Servidor para continuar.",
                        "Aviso",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Abrir formulario de configuración directamente
                    using (var frmConfig = new frmConfiguracion())
                        if (frmConfig.ShowDialog() == DialogResult.OK)
                            config = ConfigArchivo.CargarConfiguracion();
                }

                // The using statement is the whole body of this if, so the database dialog opens
                // only when a configuration exists, whether it was already saved or was saved in
                // the dialog just above.
                if (config != null)
                using (var frmBasesDatos = new frmBasesDatos())
                {
                    // Existe configuración, continuar con el flujo normal
                    frmBasesDatos.ShowDialog();

                    // accion tells whether the user confirmed a database; everything below reads
                    // it after ShowDialog has returned.
                    if (frmBasesDatos.accion)
                    {
                        // Obtener la cadena de conexión y el tipo de conexión
                        var conexionActual = ConexionManager.GlobalManager.ConexionActual;
                        // Returning here skips the ribbon group and status bar updates further
                        // down.
                        if (conexionActual == null)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("No se encontró una conexión activa.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Inicializar las propiedades del origen de datos principal
                        _sqlDataSource = CrearSqlDataSource(conexionActual);
                        // Any exception from creating or filling the new source lands in the catch
                        // below, which disables the groups.
                        _sqlDataSource.Fill();
                        // Engine and name are stored only after Fill succeeds, so a failed
                        // connection leaves the previous values in place.
                        this.tipoBDMS = conexionActual.configuracion.TipoBDMS;
                        this.nombreBD = conexionActual.BDSeleccionada;
                                                
                        // Brings the Inicio page forward, where the query buttons live.
                        this.rcPrincipal.SelectedPage = this.rpInicio;
                    }

                    // Habilitar o deshabilitar la cinta según selección
                    this.rgQuery.Enabled = frmBasesDatos.accion;
                    this.rgImprimir.Enabled = frmBasesDatos.accion;
                    this.rgExportar.Enabled = frmBasesDatos.accion;
                    this.rgEntorno.Enabled = frmBasesDatos.accion;
                    this.rgVisualizacion.Enabled = frmBasesDatos.accion;
                    this.rgApariencia.Enabled = frmBasesDatos.accion;

                    // Barra de estado inferior
                    this.lblTipoDBMS.Caption = frmBasesDatos.accion ? $"Motor BD: {this.tipoBDMS}" : "Motor BD: N/A";
                    // When the dialog is cancelled the captions show N/A; tipoBDMS and nombreBD
                    // keep whatever they held but are not displayed.
                    this.lblNombreBD.Caption = frmBasesDatos.accion ? this.ObtenerEtiquetaNombreBD() : "Base de datos: N/A";
                }
            }
            catch (Exception ex)
            {
                // Error
                this.rgQuery.Enabled = false;
                this.rgImprimir.Enabled = false;
                this.rgExportar.Enabled = false;
                this.rgEntorno.Enabled = false;
                this.rgVisualizacion.Enabled = false;
                this.rgApariencia.Enabled = false;

                DevExpress.XtraEditors.XtraMessageBox.Show(
                    $"Error al cargar configuración: {ex.Message}",
                    "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The dialog result is not read, so an open data source keeps its current connection until
        /// CambiarDeDB builds a new one.
        /// </summary>
        private void btnConfigurarServidor_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frmConfig = new frmConfiguracion())
                frmConfig.ShowDialog();
        }

        private void btnAcercaDe_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new frmAcercaDeLicencia())
                form.ShowDialog();
        }

        /// <summary>
        /// Passes true, so the designer gets the full cached schema; for Oracle it is still
        /// narrowed to the selected schema inside ObtenerSchema.
        /// </summary>
        private void btnNuevaConsulta_ItemClick(object sender, ItemClickEventArgs e)
        {
            EjecutarQueryBuilder(true);
        }

        private void btnImportarConsulta_ItemClick(object sender, ItemClickEventArgs e)
        {
            AbrirConsulta();
        }

        private void btnExportarConsulta_ItemClick(object sender, ItemClickEventArgs e)
        {
            GuardarConsulta();
        }

        private void btnImprimirExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each export button hands the result grid and a format to ExportarResultados; nothing
            // here checks whether the grid holds rows.
            ExportarResultados.Exportar(dgvResultado, FormatoExportacion.Excel);
        }

        private void btnImprimirPDF_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportarResultados.Exportar(dgvResultado, FormatoExportacion.Pdf);
        }

        private void btnExportarJSON_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportarResultados.Exportar(dgvResultado, FormatoExportacion.Json);
        }

        private void btnExportarCSV_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportarResultados.Exportar(dgvResultado, FormatoExportacion.Csv);
        }

        private void btnExportarXML_ItemClick(object sender, ItemClickEventArgs e)
        {
            ExportarResultados.Exportar(dgvResultado, FormatoExportacion.Xml);
        }

        private void btnCambiarBaseDatos_ItemClick(object sender, ItemClickEventArgs e)
        {
           CambiarDeDB();
        }

        /// <summary>
        /// Confirms first because ResetearPantalla drops the query, the cached schema and the grid
        /// layout, and none of it can be recovered.
        /// </summary>
        private void btnLimpiarPantalla_ItemClick(object sender, ItemClickEventArgs e)
        {
            var result = DevExpress.XtraEditors.XtraMessageBox.Show(
                "Se limpiará la consulta y los resultados actuales.\n\n¿Desea continuar?",
                "Nueva sesión",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                ResetearPantalla();
            }
        }

        /// <summary>
        /// Turning the switch on calls AplicarFormatoCondicional, which clears and rebuilds every
        /// rule. Turning it off clears the rules inside one BeginUpdate/EndUpdate pair so the grid
        /// repaints once, and the finally keeps EndUpdate balanced if clearing throws.
        /// </summary>
        private void chtFormatoCondicional_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (chtFormatoCondicional.Checked)
            {
                AplicarFormatoCondicional(this.dgvResultadoSource);
                return;
            }
            // Desactivado: limpiar reglas sin re-aplicar el mismo paquete por cada regla.
            this.dgvResultadoSource.BeginUpdate();
            try
            {
                this.dgvResultadoSource.FormatRules.Clear();
                this.dgvResultadoSource.RefreshData();
            }
            finally
            {
                this.dgvResultadoSource.EndUpdate();
            }
        }        

        private void btnSalir_ItemClick(object sender, ItemClickEventArgs e)
        { 
            // Ends the message loop of the whole application, not just this form.
            Application.Exit();
        }

        private void tcPrincipal_SelectedPageChanged(object sender, TabPageChangedEventArgs e) 
        { 
            // The dashboard is recomputed only when its tab is selected, so it reflects the grid
            // at that moment. Later changes made while the tab is open arrive through the combos.
            if(e.Page == this.tpDashboard)
            {
                this.ActualizarDashboard();
            }
        }

        /// <summary>
        /// All five combos forward to one handler so the guard flag and the option update live in
        /// one place.
        /// </summary>
        private void cboChartTipo_EditValueChanged(object sender, EventArgs e) { CombosDashboard_EditValueChanged(sender, e); }
        private void cboEjeX_EditValueChanged(object sender, EventArgs e) { CombosDashboard_EditValueChanged(sender, e); }
        private void cboEjeY_EditValueChanged(object sender, EventArgs e) { CombosDashboard_EditValueChanged(sender, e); }
        private void cboAgregado_EditValueChanged(object sender, EventArgs e) { CombosDashboard_EditValueChanged(sender, e); }
        private void cboTop_EditValueChanged(object sender, EventArgs e) { CombosDashboard_EditValueChanged(sender, e); }

        #region Métodos Utilitarios

        /// <summary>
        /// Oracle connections select a schema rather than a database, so only the prefix changes:
        /// nombreBD "VENTAS" gives "Esquema: VENTAS" on Oracle and "Base de datos: VENTAS" on the
        /// other engines.
        /// </summary>
        private string ObtenerEtiquetaNombreBD()
        {
            return (this.tipoBDMS == TipoBDMS.Oracle ? "Esquema: " : "Base de datos: ") + this.nombreBD;
        }

        /// <summary>
        /// SQL Server reuses the connection string that ConexionManager produced. MySQL and
        /// PostgreSQL rebuild parameters from the saved configuration plus the selected database.
        /// Oracle gets server, user and password with the ODP provider and no database, because its
        /// schema is applied later by filtering in ObtenerSchema. Any other engine throws
        /// NotSupportedException, and a null connection throws ArgumentNullException.
        /// </summary>
        private SqlDataSource CrearSqlDataSource(ConexionManager conexionActual)
        {
            if (conexionActual == null)
                throw new ArgumentNullException(nameof(conexionActual), "La conexión actual no puede ser nula.");

            // Obtener la cadena de conexión original
            string connectionString = conexionActual.ObtenerConexion().ConnectionString;
            TipoBDMS tipoConexion = conexionActual.configuracion.TipoBDMS;

            // Crear el origen de datos según el tipo de conexión
            switch (tipoConexion)
            {
                case TipoBDMS.SQLServer:
                    // Usar la cadena de conexión directamente
                    return new SqlDataSource(new CustomStringConnectionParameters(connectionString));

                case TipoBDMS.MySQL:
                    // A port of zero or less counts as unset and falls back to PuertoPorDefecto;
                    // for example Puerto 0 gives the MySQL default. The MySQL constructor takes
                    // the port last, while the PostgreSQL one takes it second, so keep each
                    // argument order when editing.
                    return new SqlDataSource(new MySqlConnectionParameters(
                        conexionActual.configuracion.Servidor,
                        conexionActual.BDSeleccionada,
                        conexionActual.configuracion.Usuario,
                        conexionActual.configuracion.Contraseña,
                        conexionActual.configuracion.Puerto > 0 ? conexionActual.configuracion.Puerto : ConexionConfig.PuertoPorDefecto(TipoBDMS.MySQL)));

                case TipoBDMS.PostgreSQL:
                    return new SqlDataSource(new PostgreSqlConnectionParameters(
                        conexionActual.configuracion.Servidor,
                        conexionActual.configuracion.Puerto > 0 ? conexionActual.configuracion.Puerto : ConexionConfig.PuertoPorDefecto(TipoBDMS.PostgreSQL),
                        conexionActual.BDSeleccionada,
                        conexionActual.configuracion.Usuario,
                        conexionActual.configuracion.Contraseña));

                case TipoBDMS.Oracle:
                    // No port or database is set here; the connection relies on the server name
                    // alone.
                    return new SqlDataSource(new OracleConnectionParameters
                    {
                        ServerName = conexionActual.configuracion.Servidor,
                        UserName = conexionActual.configuracion.Usuario,
                        Password = conexionActual.configuracion.Contraseña,
                        ProviderType = DevExpress.DataAccess.ConnectionParameters.OracleProviderType.ODP
                    });

                default:
                    throw new NotSupportedException("Tipo de conexión no soportado.");
            }
        }

        #region Consultas

        /// <summary>
        /// Opens the DevExpress query designer on the single query Queries[0], adding it when none
        /// exists and editing it otherwise. It then checks custom SQL and shows the result. The two
        /// guards stop with a message before the designer opens. Any exception, including a
        /// validator rejection, is reported under "Error al ejecutar QueryBuilder".
        /// </summary>
        private void EjecutarQueryBuilder(bool esquemaCompleto)
        {
            try
            {
                if (ConexionManager.GlobalManager.ConexionActual == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("No hay una conexión activa.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (_sqlDataSource == null)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("El origen de datos no está inicializado o no tiene una conexión configurada.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Configuración del contexto y runner
                var context = new QueryBuilderEditQueryContext { EnableCustomSql = true };
                // The runner ignores the schema the library offers and hands the designer the
                // result of ObtenerSchema, so the designer lists the cached schema, filtered for
                // Oracle.
                QueryBuilderRunnerDelegate runner = (dbSchema, sqlConn, queryContext) =>
                    new QueryBuilderRunner(ObtenerSchema(sqlConn, esquemaCompleto), sqlConn, queryContext);


                // Abrir Query Builder dependiendo del estado de _sqlDataSource
                if (_sqlDataSource.Queries.Count == 0)
                {
                    // Taken on the first run and after ResetearPantalla has emptied Queries. If
                    // the collection is still empty afterwards, obtenerResultado returns false
                    // without showing a message.
                    SqlDataSourceUIHelper.AddQueryWithQueryBuilder(
                        _sqlDataSource,
                        context,
                        runner);
                }
                else
                {
                    // Only the first query is edited; no method in this form reads other entries
                    // of Queries.
                    SqlDataSourceUIHelper.EditQueryWithQueryBuilder(
                        _sqlDataSource.Queries[0],
                        context,
                        runner);
                }

                Cursor.Current = Cursors.Default;

                // Validación pasiva después del QueryBuilder (ya construyó el SQL)
                if (_sqlDataSource.Queries.Count > 0)
                {
                    // Only custom SQL text is checked at this point; a designer SelectQuery is
                    // rendered and checked later in obtenerResultado.
                    var customQuery = _sqlDataSource.Queries[0] as CustomSqlQuery;
                    if (customQuery != null && !string.IsNullOrEmpty(customQuery.Sql))
                    {
                        SqlValidator.ValidarSqlPorMotor(customQuery.Sql, this.tipoBDMS);
                    }
                }

                // Mostrar resultados tras construir la consulta
                this.tcPrincipal.SelectedTabPage = this.tpResultado;
                // obtenerResultado reports its own errors, and its bool result is not used here.
                obtenerResultado();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"Error al ejecutar QueryBuilder: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads the database schema once and keeps it in _schemaCache until ResetearPantalla
        /// clears the cache, so the next call reloads it from the connection. For Oracle it returns
        /// the cache narrowed to BDSeleccionada; for the other engines it returns either the full
        /// cache or the cache passed through FiltrarSchema.
        /// </summary>
        private DBSchema ObtenerSchema(SqlDataConnection conn, bool esquemaCompleto)
        {
            if (_schemaCache == null)
            {
                var dbSchema = conn.GetDBSchema();
                // Null lists from GetDBSchema become empty arrays, so the later filters can
                // enumerate without null checks.
                _schemaCache = new DBSchema(
                    dbSchema?.Tables ?? Array.Empty<DevExpress.Xpo.DB.DBTable>(),
                    dbSchema?.Views ?? Array.Empty<DevExpress.Xpo.DB.DBTable>(),
                    dbSchema?.StoredProcedures ?? Array.Empty<DevExpress.Xpo.DB.DBStoredProcedure>()
                );
            }

            if (this.tipoBDMS == TipoBDMS.Oracle)
            {
                var esquemaOracle = ConexionManager.GlobalManager.ConexionActual?.BDSeleccionada;
                // Without a selected schema the whole cached schema is returned unchanged.
                if (string.IsNullOrWhiteSpace(esquemaOracle))
                {
                    return _schemaCache;
                }

                return FiltrarSchemaPorEsquemaOracle(_schemaCache, esquemaOracle);
            }

            // FiltrarSchema called with no filter arguments builds a DBSchema with the same three
            // lists, so both branches expose the same objects.
            return esquemaCompleto ? _schemaCache : FiltrarSchema(_schemaCache);
        }

        /// <summary>
        /// Keeps objects whose names contain the given text; a null or empty filter keeps that list
        /// as it is. Contains is ordinal and case-sensitive, so filter "Cli" keeps "Clientes" but
        /// drops "CLIENTES".
        /// </summary>
        private DBSchema FiltrarSchema(DBSchema esquema, string tablaFiltro = null, string vistaFiltro = null, string spFiltro = null)
        {
            var tablas = string.IsNullOrEmpty(tablaFiltro) ? esquema.Tables : esquema.Tables.Where(t => t.Name.Contains(tablaFiltro)).ToArray();
            var vistas = string.IsNullOrEmpty(vistaFiltro) ? esquema.Views : esquema.Views.Where(v => v.Name.Contains(vistaFiltro)).ToArray();
            var sps = string.IsNullOrEmpty(spFiltro) ? esquema.StoredProcedures : esquema.StoredProcedures.Where(sp => sp.Name.Contains(spFiltro)).ToArray();
            return new DBSchema(tablas, vistas, sps);
        }

        /// <summary>
        /// Oracle lista tablas con nombre calificado (ESQUEMA.TABLA, p. ej. COMPONENTES.MODELOS).
        /// </summary>
        private DBSchema FiltrarSchemaPorEsquemaOracle(DBSchema esquema, string esquemaActivo)
        {
            if (esquema == null || string.IsNullOrWhiteSpace(esquemaActivo))
            {
                return esquema;
            }

            // Tables and views are concatenated and the first non-empty normalized name is used as
            // a probe. A probe such as "COMPONENTES.MODELOS" has a dot, so filtering goes ahead. A
            // probe such as "MODELOS" means names are unqualified, and the schema is returned as
            // is.
            var primerTabla = (esquema.Tables ?? Array.Empty<DevExpress.Xpo.DB.DBTable>())
                .Concat(esquema.Views ?? Array.Empty<DevExpress.Xpo.DB.DBTable>())
                .Select(t => NormalizarNombreOracle(t.Name))
                .FirstOrDefault(n => n.Length > 0);

            if (primerTabla == null || primerTabla.IndexOf('.') < 0)
            {
                return esquema;
            }

            // The trailing dot keeps schema "HR" from matching "HRX.EMP". The comparison ignores
            // case, so an active schema "componentes" keeps "COMPONENTES.MODELOS" and drops
            // "VENTAS.PEDIDOS".
            var prefijo = NormalizarNombreOracle(esquemaActivo) + ".";
            var tablas = (esquema.Tables ?? Array.Empty<DevExpress.Xpo.DB.DBTable>())
                .Where(t => NormalizarNombreOracle(t.Name).StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
                .ToArray();
            var vistas = (esquema.Views ?? Array.Empty<DevExpress.Xpo.DB.DBTable>())
                .Where(v => NormalizarNombreOracle(v.Name).StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
                .ToArray();
            // Stored procedures are filtered by the same prefix even though they take no part in
            // the probe.
            var sps = (esquema.StoredProcedures ?? Array.Empty<DevExpress.Xpo.DB.DBStoredProcedure>())
                .Where(sp => NormalizarNombreOracle(sp.Name).StartsWith(prefijo, StringComparison.OrdinalIgnoreCase))
                .ToArray();

            return new DBSchema(tablas, vistas, sps);
        }

        /// <summary>
        /// Trims and removes double quotes so quoted identifiers compare equal to plain ones; for
        /// example "\"HR\".\"EMP\"" becomes HR.EMP. Null or whitespace gives an empty string, which
        /// the probe in FiltrarSchemaPorEsquemaOracle skips.
        /// </summary>
        private static string NormalizarNombreOracle(string nombre)
        {
            if (string.IsNullOrWhiteSpace(nombre))
            {
                return string.Empty;
            }

            return nombre.Trim().Replace("\"", string.Empty);
        }

        #endregion Consultas

        /// <summary>
        /// Runs Queries[0] and binds the result to the grid. Grid and dashboard state are cleared
        /// first, so a failure leaves an empty grid rather than old rows. The SQL text is checked
        /// before Fill, so rejected text is not executed. Returns true only when the result was
        /// filled and bound, and false when there is no query or after showing a message.
        /// </summary>
        private bool obtenerResultado()
        {
            // Limpiar el control
            dgvResultado.DataSource = null;
            dgvResultado.DataMember = null;

            // Limpiar columnas
            dgvResultadoSource.Columns.Clear();

            _dashboardOptions = null;
            _dashboardMetadata = null;

            // The timer starts before validation and stops after formatting, so the time shown
            // includes the schema rebuild, the fill, column sizing and rule creation, not only the
            // server work.
            Stopwatch sw = Stopwatch.StartNew();

            try
            {
                // Verificar que existe algún resultado
                if (_sqlDataSource == null || _sqlDataSource.Queries.Count == 0)
                    return false;

                // Obtener resultado del origen de datos
                SqlQuery query = _sqlDataSource.Queries[0];

                string sql = string.Empty;

                if (query is CustomSqlQuery cq)
                {
                    sql = cq.Sql;
                }
                else if (query is SelectQuery sq)
                {
                    // Designer queries carry no SQL text; GetSql renders it from the connection
                    // schema so the same validator applies.
                    sql = sq.GetSql(_sqlDataSource.Connection.GetDBSchema());
                }

                // Empty text skips validation; a query type other than the two above leaves sql
                // empty.
                if (!string.IsNullOrWhiteSpace(sql))
                {
                    SqlValidator.ValidarSqlPorMotor(sql, this.tipoBDMS);
                }

                // Rebuilding the result schema before Fill makes the result columns match the
                // current query, for example after the designer has added or removed columns.
                _sqlDataSource.RebuildResultSchema();
                _sqlDataSource.Fill();

                // Asignar resultado al control de grid
                dgvResultado.DataSource = _sqlDataSource.Result;
                // The result holds one set per query, looked up by query name; for imported files
                // that name is the file name without its extension.
                dgvResultado.DataMember = query.Name;

                // Ancho de columnas
                AjustarColumnas(this.dgvResultadoSource);

                // Formatear los tipos de datos de las columnas
                FormatoTipoDatosColumnas(this.dgvResultadoSource);

                // Formatos condicionales condicional
                if (this.chtFormatoCondicional.Checked)
                    AplicarFormatoCondicional(this.dgvResultadoSource);

                sw.Stop();

                // DataRowCount counts the rows the view holds. For example, 12345 rows show as
                // "12,345" under an English culture, and 1.23456 s shows as "1.235 s".
                int totalRegistros = this.dgvResultadoSource.DataRowCount;

                this.lblNumRegistros.Caption = $"Registros totales: {totalRegistros:N0}";
                this.lblTiempoQuery.Caption = $"Tiempo query: {sw.Elapsed.TotalSeconds:F3} s";
                return true;
            }
            catch (InvalidOperationException ex)
            {
                // Validator rejections arrive as InvalidOperationException and get a warning;
                // other exceptions go through QueryExceptionMessages to produce the error text.
                sw.Stop();
                DevExpress.XtraEditors.XtraMessageBox.Show($"Consulta bloqueada: {ex.Message}", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (Exception ex)
            {
                sw.Stop();
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    QueryExceptionMessages.GetMessage(ex),
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Adds tooltips to the listed ribbon items; btnSalir and the other items not named here
        /// get none.
        /// </summary>
        private void ConfigurarTooltips()
        {
            RibbonTooltipsMessages.Set(btnConfigurarServidor, "Configure la conexión al servidor.");
            RibbonTooltipsMessages.Set(btnAcercaDe, "Muestra información de la aplicación y el estado de la licencia.");
            RibbonTooltipsMessages.Set(btnNuevaConsulta, "Crea o edita una nueva consulta mediante el diseñador visual.");
            RibbonTooltipsMessages.Set(btnImportarConsulta, "Abre una consulta guardada previamente.");
            RibbonTooltipsMessages.Set(btnExportarConsulta, "Guarda la consulta actual, para utilizarla posteriormente.");
            RibbonTooltipsMessages.Set(btnImprimirExcel, "Exporta los resultados a Microsoft Excel.");
            RibbonTooltipsMessages.Set(btnImprimirPDF, "Genera un documento PDF con los resultados.");
            RibbonTooltipsMessages.Set(btnExportarCSV, "Exporta los resultados en formato CSV.");
            RibbonTooltipsMessages.Set(btnExportarJSON, "Exporta los resultados en formato JSON.");
            RibbonTooltipsMessages.Set(btnExportarXML, "Exporta los resultados en formato XML.");
            RibbonTooltipsMessages.Set(btnCambiarBaseDatos, "Seleccione otra base de datos sin cerrar la aplicación.");
            RibbonTooltipsMessages.Set(btnLimpiarPantalla, "Limpia las sesión de trabajo actual y crea una nueva.");
            RibbonTooltipsMessages.Set(chtFormatoCondicional, "Habilita o deshabilita el formato condicional automático.");
            RibbonTooltipsMessages.Set(sbiApariencia, "Cambie el tema visual de la aplicación.");
        }

        /// <summary>
        /// Best-fits every column, then compares the total visible width with the client width
        /// minus a 25 px margin. Widths summing to 900 in a 1200 px grid give 900 &lt; 1175, so
        /// auto width is turned on and the columns stretch to fill the grid. A sum of 1400 turns
        /// auto width off and best-fits again, leaving the columns at natural width with a
        /// horizontal scrollbar.
        /// </summary>
        private void AjustarColumnas(GridView view)
        {
            view.BestFitColumns();

            // Sumar ancho de columnas visibles
            int totalWidth = 0;

            foreach (GridColumn col in view.VisibleColumns)
                totalWidth += col.Width;

            // Área útil del control
            int gridWidth = view.GridControl.ClientSize.Width;

            // margen interno
            gridWidth -= 25;

            // Si se requiere scroll horizontal,
            // desactivar auto ancho
            if (totalWidth < gridWidth)
            {
                view.OptionsView.ColumnAutoWidth = true;
            }
            else
            {
                view.OptionsView.ColumnAutoWidth = false;

                // Recalcula anchos naturales
                view.BestFitColumns();
            }
        }

        /// <summary>
        /// Dates show as dd/MM/yyyy. decimal, double and float get two decimals, as currency "c2"
        /// when EsColumnaMonetaria says so and "n2" otherwise, and are right-aligned. Other types,
        /// integers included, keep the grid's default format. A view with no rows is left as it is.
        /// </summary>
        private void FormatoTipoDatosColumnas(GridView view)
        {
            if (view?.DataRowCount <= 0)
                return;

            foreach (GridColumn col in view.Columns)
            {
                Type colType = col.ColumnType;

                if (colType == typeof(DateTime))
                {
                    col.DisplayFormat.FormatType = FormatType.DateTime;
                    col.DisplayFormat.FormatString = "dd/MM/yyyy";
                }
                else if (colType == typeof(decimal) || colType == typeof(double) || colType == typeof(float))
                {
                    col.DisplayFormat.FormatType = FormatType.Numeric;
                    if (EsColumnaMonetaria(col))
                    {
                        // "c2" uses the current culture's currency symbol, so 1234.5 shows as
                        // "$1,234.50" under en-US.
                        col.DisplayFormat.FormatString = "c2"; // moneda
                    }
                    else
                    {
                        col.DisplayFormat.FormatString = "n2";
                    }
                    col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far; // alineado a la derecha
                }
            }
        }

        /// <summary>
        /// Matched as substrings of the lower-case name with underscores and spaces removed, so
        /// "costo_envio" matches "costo" and "TotalFactura" matches "total".
        /// </summary>
        private string[] columnasMoneda = new[] { "precio", "total", "subtotal", "costo", "gasto", "inversion", "tarifa", "honorarios", "iva", "descuento", "comision", "recargo", "bruto", "neto", "margen", "ganancia", "saldo", "importe", "salario", "venta", "monto", "pago", "pagado", "abono", "cargo", "adeudo", "deuda", "anticipo", "deposito", "reembolso", "cobro", "credito", "debito", "transferencia", "financiamiento", "preciounitario", "precioventa", "preciocompra", "preciolista", "costounitario", "costoproduccion", "totalventa", "totalcompra", "totalfactura", "totalpedido", "totalpagar", "totalpagado", "montopagado", "montopendiente", "montototal", "saldoinicial", "saldofinal", "saldopendiente", "impuesto", "isr", "ieps", "retencion", "baseimponible", "utilidad", "perdida", "interes", "intereses", "capital", "presupuesto", "egreso", "ingreso", "dividendo", "sueldo", "sueldobase", "salariobase", "nomina", "percepcion", "deduccion", "aguinaldo", "finiquito", "liquidacion", "bono", "flete", "gastosenvio", "costotransporte", "costooperativo", "cuota", "mensualidad", "prima", "indemnizacion" };

        /// <summary>
        /// Checked before the money list, and any match wins. Entries shorter than four characters,
        /// such as "m", "h", "kg" and "qty", match only a whole token; longer entries match
        /// anywhere in the name.
        /// </summary>
        private string[] columnasNoMoneda = new[] { "unidades", "unidad", "cantidad", "cant", "partes", "parte", "prod", "produccion", "piezas", "pieza", "uds", "ud", "qty", "quantity", "items", "item", "volumen", "peso", "kg", "litros", "lt", "metros", "m", "horas", "h", "minutos", "min", "segundos", "seg", "count", "numero", "numeros", "num", "registros", "registro" };

        /// <summary>
        /// Returns false for a null column or an empty field name. "precio_min" has the whole token
        /// "min", so it is not money. "cantidad_total" contains "cantidad", so it is not money
        /// either, despite "total". "importe_neto" passes the exclusions and contains "importe", so
        /// it is money.
        /// </summary>
        private bool EsColumnaMonetaria(GridColumn col)
        {
            if (col == null)
                return false;

            string nombre = col.FieldName ?? string.Empty;
            if (string.IsNullOrEmpty(nombre))
                return false;

            string lower = nombre.ToLowerInvariant();

            // 1) Primero miramos si la columna explícitamente representa algo numérico que no es moneda.
            //    Cubrimos nombres en español/inglés y con/sin separadores (_, espacio).
            string[] tokens = lower.Split(new[] { '_', '-', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // Both sides are lower case, so the comparison ignores the original casing; for
            // example "PRECIO_KG" yields the token "kg".
            bool esNoMoneda = columnasNoMoneda.Any(x =>
                tokens.Any(t => t == x) || (x.Length >= 4 && lower.Contains(x)));

            if (esNoMoneda)
                return false;

            // 2) Normalizamos el nombre quitando separadores para capturar variantes como
            //    "total_venta", "totalVenta", "total venta", "TOTALVENTA".
            string nombreSinSep = lower.Replace("_", string.Empty).Replace(" ", string.Empty);

            // Hyphens are not removed here, so "total-venta" stays as it is but still contains
            // "total" and counts as money.
            return columnasMoneda.Any(m => nombreSinSep.Contains(m));
        }

        /// <summary>
        /// Clears the view's rules and rebuilds them column by column; each column can get up to
        /// four independent rules. A decimal "importe" gets a green data bar and the red-negative
        /// rule. A DateTime "fecha_vence" gets only the overdue rule. A view with no rows keeps its
        /// current rules.
        /// </summary>
        private void AplicarFormatoCondicional(GridView view)
        {
            if (view?.DataRowCount <= 0)
                return;

            // Limpiar reglas previas
            view.FormatRules.Clear();

            foreach (GridColumn col in view.Columns)
            {
                // Lower-cased with the current culture for the percentage test below; the money
                // test lower-cases on its own with the invariant culture.
                string fieldName = col.FieldName.ToLower();

                // Campos moneda: precio, total, monto, importe, etc.
                if (EsColumnaMonetaria(col))
                {
                    // Data bars apply to decimal, double and int only, so a float money column
                    // gets currency display from FormatoTipoDatosColumnas but no bar.
                    if (col.ColumnType == typeof(decimal) ||
                        col.ColumnType == typeof(double) ||
                        col.ColumnType == typeof(int))
                    {
                        var regla = new GridFormatRule();
                        var barraDatos = new FormatConditionRuleDataBar();

                        barraDatos.PredefinedName = "Green Gradient";

                        regla.Column = col;
                        regla.Rule = barraDatos;

                        view.FormatRules.Add(regla);
                    }
                }

                // Porcentajes
                if (
                    fieldName.Contains("porcentaje") ||
                    fieldName.Contains("percent") ||
                    fieldName.Contains("%"))
                {
                    // Names containing "porcentaje", "percent" or "%" get an icon set rule
                    // whatever the column type.
                    var regla = new GridFormatRule();

                    var iconos = new FormatConditionRuleIconSet();

                    regla.Column = col;
                    regla.Rule = iconos;

                    view.FormatRules.Add(regla);
                }

                // Fechas vencidas
                if (col.ColumnType == typeof(DateTime))
                {
                    var regla = new GridFormatRule();

                    var cond = new FormatConditionRuleExpression();

                    // Criteria expression on the column; Today() is the current date at midnight,
                    // so earlier dates are highlighted and today or later dates are not. A field
                    // Vence gives "[Vence] < Today()".
                    cond.Expression = "[" + col.FieldName + "] < Today()";
                    cond.Appearance.BackColor = Color.LightCoral;
                    cond.Appearance.ForeColor = Color.DarkRed;

                    // Without the Use flags the grid would ignore the colors set above.
                    cond.Appearance.Options.UseBackColor = true;
                    cond.Appearance.Options.UseForeColor = true;

                    regla.Column = col;
                    regla.Rule = cond;

                    view.FormatRules.Add(regla);
                }

                // Números negativos
                if (
                    col.ColumnType == typeof(decimal) ||
                    col.ColumnType == typeof(double) ||
                    col.ColumnType == typeof(int))
                {
                    var regla = new GridFormatRule();

                    var cond = new FormatConditionRuleExpression();

                    // Negative values turn red in decimal, double and int columns; other numeric
                    // types are not covered by this rule.
                    cond.Expression = "[" + col.FieldName + "] < 0";

                    cond.Appearance.ForeColor = Color.Red;
                    cond.Appearance.Options.UseForeColor = true;

                    regla.Column = col;
                    regla.Rule = cond;

                    view.FormatRules.Add(regla);
                }
            }
        }

        /// <summary>
        /// Returns to the results tab and empties the grid, the view state, the cached schema and
        /// Queries, so the next designer run takes the Add path. Dashboard state is nulled too.
        /// BeginUpdate is paired with EndUpdate in finally, so the view repaints once. Errors are
        /// shown and not rethrown, so callers carry on afterwards.
        /// </summary>
        private void ResetearPantalla()
        {
            try
            {
                // Volver siempre a la pestaña Resultados
                this.tcPrincipal.SelectedTabPage = this.tpResultado;

                // Limpiar resultado visible
                dgvResultado.DataSource = null;
                dgvResultado.DataMember = null;

                // Limpiar dashboard
                _dashboardOptions = null;
                _dashboardMetadata = null;

                // === GridView completo ===
                this.dgvResultadoSource.BeginUpdate();

                // Filtros visibles
                this.dgvResultadoSource.ClearColumnsFilter();

                // Grupos
                this.dgvResultadoSource.ClearGrouping();

                // Ordenamientos
                this.dgvResultadoSource.ClearSorting();

                // Summary footer
                this.dgvResultadoSource.GroupSummary.Clear();

                // Columnas
                this.dgvResultadoSource.Columns.Clear();

                // Reglas de formato condicional
                this.dgvResultadoSource.FormatRules.Clear();

                // Filtro activo
                this.dgvResultadoSource.ActiveFilter.Clear();

                // Mostrar Search Panel si lo usas
                this.dgvResultadoSource.OptionsFind.AlwaysVisible = true;

                // Celda enfocada
                this.dgvResultadoSource.FocusedRowHandle = DevExpress.XtraGrid.GridControl.InvalidRowHandle;

                // Deselecciona todas las filas
                this.dgvResultadoSource.ClearSelection();

                // Eliminar query y esquema cacheado
                _schemaCache = null;
                // Emptying Queries sends the next EjecutarQueryBuilder call to
                // AddQueryWithQueryBuilder and makes obtenerResultado return false until a query
                // is added.
                if (_sqlDataSource.Queries.Count > 0)
                {
                    _sqlDataSource.Queries.Clear();
                }

                // Restablecer estados de controles
                this.chtFormatoCondicional.Checked = true;

                // Restablecer leyendas registros y tiempo
                this.lblNumRegistros.Caption = "Registros totales:";
                this.lblTiempoQuery.Caption = "Tiempo query:";
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"Error al limpiar pantalla: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // END UPDATE
                this.dgvResultadoSource.EndUpdate();

                // Refresca toda la vista
                this.dgvResultado.Refresh();
            }
        }

        /// <summary>
        /// Remembers the current connection and shows the database dialog. A cancel restores the
        /// remembered connection. An acceptance resets the screen, disposes the old source and
        /// builds a new one for the chosen database. The order matters: ResetearPantalla reads
        /// _sqlDataSource.Queries, so it must run before the old source is disposed and nulled.
        /// </summary>
        private void CambiarDeDB()
        {
            try
            {
                // Guardar la conexión previa por si el usuario cancela el cambio:
                var conexionAnterior = ConexionManager.GlobalManager.ConexionActual;

                // Abrir formulario de bases de datos
                using (var frm = new frmBasesDatos())
                {
                    frm.ShowDialog();

                    // Validar si se aceptó
                    if (!frm.accion)
                    {
                        // Puts the saved connection object back into the global manager, so the
                        // existing data source and status labels stay consistent with it.
                        ConexionManager.GlobalManager.ConexionActual = conexionAnterior; // Restaurar conexión anterior
                        return;
                    }
                }

                // Limpiar estado previo
                ResetearPantalla();

                // Liberar recursos del origen previo
                _sqlDataSource?.Dispose();
                // The field stays null between disposal and creation. If CrearSqlDataSource or
                // Fill throws, EjecutarQueryBuilder later reports the source as not initialized.
                _sqlDataSource = null;

                // Configurar nueva fuente
                var conexionActual = ConexionManager.GlobalManager.ConexionActual;
                _sqlDataSource = CrearSqlDataSource(conexionActual);

                // Cargar esquema/tablas
                _sqlDataSource.Fill();

                // Actualizar propiedades visual y estado
                this.tipoBDMS = conexionActual.configuracion.TipoBDMS;
                this.nombreBD = conexionActual.BDSeleccionada;

                // Status captions are refreshed only on success; the catch below leaves the old
                // captions showing.
                this.lblTipoDBMS.Caption = $"Motor BD: {this.tipoBDMS}";
                this.lblNombreBD.Caption = this.ObtenerEtiquetaNombreBD();

                // Forzar actualización del esquema de resultados cuando SQLQueryBuilder carga la nueva tabla
                _sqlDataSource.RebuildResultSchema();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show($"Error al cambiar de base de datos: {ex.Message}","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For the chosen file it first tries a companion designer document next to it. If there is
        /// none, or it fails, the file's SQL text is read, checked and added as a custom query.
        /// Validator rejections are shown as a warning, and other failures as an error.
        /// </summary>
        private void AbrirConsulta()
        {
            using (var dialog = new OpenFileDialog
            {
                Filter = "Archivos SQL|*.sql|Todos los archivos|*.*",
                Title = "Abrir consulta"
            })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // QueryDocumentService derives the companion file name from the .sql path;
                        // GuardarConsulta writes that companion for designer queries, which is how
                        // a visual design round-trips.
                        string visualPath = QueryDocumentService.GetVisualQueryFileName(dialog.FileName);

                        if (File.Exists(visualPath) && AbrirConsultaVisual(visualPath))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(
                                "Consulta importada correctamente.",
                                "Abrir consulta",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);

                            return;
                        }

                        string query = File.ReadAllText(dialog.FileName);

                        // An empty or whitespace file is refused before anything on screen is
                        // cleared.
                        if (string.IsNullOrWhiteSpace(query))
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(
                                "El archivo SQL seleccionado está vacío.",
                                "Aviso",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return;
                        }

                        // Validation comes before ResetearPantalla, so a rejected file leaves the
                        // current query and results in place.
                        SqlValidator.ValidarSqlPorMotor(query, this.tipoBDMS);

                        // The query name comes from the file name: "ventas_mes.sql" becomes
                        // "ventas_mes", which obtenerResultado also uses as the grid's DataMember.
                        CustomSqlQuery customSql =
                            new CustomSqlQuery(
                                Path.GetFileNameWithoutExtension(dialog.FileName),
                                query
                            );

                        ResetearPantalla();

                        _sqlDataSource.Queries.Add(customSql);

                        // obtenerResultado shows its own errors, so the success message appears
                        // only when it returns true.
                        if (obtenerResultado())
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(
                                "Consulta importada correctamente.",
                                "Abrir consulta",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }
                    }
                    catch (InvalidOperationException ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            $"Importación bloqueada: {ex.Message}",
                            "Advertencia",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    }
                    catch (Exception ex)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            $"Error al importar consulta: {ex.Message}",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false both when the document cannot be loaded, after a warning, and when
        /// obtenerResultado fails. In either case AbrirConsulta falls back to the SQL-text path,
        /// which resets the screen again.
        /// </summary>
        private bool AbrirConsultaVisual(string archivoQB)
        {
            if (!QueryDocumentService.TryLoad(archivoQB, out SelectQuery query, out string error))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "No fue posible abrir el diseño visual de la consulta.\nLa consulta se abrirá en modo SQL.",
                    "Consulta visual",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return false;
            }

            ResetearPantalla();

            _sqlDataSource.Queries.Add(query);

            return obtenerResultado();
        }

        /// <summary>
        /// Gets the SQL text the same way obtenerResultado does and checks it. It then asks for a
        /// path and writes the .sql file. For designer queries it also saves the document under the
        /// companion name, so AbrirConsulta can restore the visual design. Failures while writing
        /// are shown by the outer catch.
        /// </summary>
        private void GuardarConsulta()
        {
            try
            {
                if (_sqlDataSource == null || _sqlDataSource.Queries.Count == 0)
                {
                    XtraMessageBox.Show("No hay ninguna consulta para exportar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Obtener el SQL
                SqlQuery query = _sqlDataSource.Queries[0];
                string sql = string.Empty;

                // Si la consulta es del tipo CustomSql
                if (query is CustomSqlQuery cq)
                {
                    sql = cq.Sql;
                }
                else if (query is SelectQuery sq)
                {
                    sql = sq.GetSql(_sqlDataSource.Connection.GetDBSchema());
                }
                else
                {
                    XtraMessageBox.Show("La consulta está vacía o no es válida.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The inner try separates a validator rejection, shown as a warning, from file
                // errors, which reach the outer catch.
                try
                {
                    SqlValidator.ValidarSqlPorMotor(sql, this.tipoBDMS);
                }
                catch (InvalidOperationException ex)
                {
                    XtraMessageBox.Show(
                        "La consulta no es segura y no puede exportarse:\n\n" + ex.Message,
                        "Consulta bloqueada",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }

                // Crear diálogo para guardar el .sql
                using (SaveFileDialog saveSql = new SaveFileDialog
                {
                    Title = "Guardar consulta",
                    Filter = "Consulta SQL (*.sql)|*.sql",
                    FileName = query.Name + ".sql"
                })
                {
                    // Mostrar diálogo
                    if (saveSql.ShowDialog() == DialogResult.OK)
                    {
                        // Guardar el archivo SQL
                        File.WriteAllText(saveSql.FileName, sql);

                        // Custom SQL is saved only as text; no companion document is written for
                        // it.
                        if (query is SelectQuery visualQuery)
                        {
                            QueryDocumentService.Save(
                                QueryDocumentService.GetVisualQueryFileName(saveSql.FileName),
                                visualQuery);
                        }

                        XtraMessageBox.Show("Consulta guardada correctamente.", "Éxito", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Error al guardar la consulta: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Analyzes the grid view each time the tab opens, refreshes the combos and KPIs, and
        /// rebuilds the chart. Options survive tab switches and are created from defaults only when
        /// null, which happens after a new result or a reset.
        /// </summary>
        private void ActualizarDashboard()
        {
            if (dgvResultadoSource == null)
            {
                return;
            }

            // The analyzer reads the grid view rather than the data source, so it works on what
            // the grid currently holds.
            _dashboardMetadata = DashboardAnalyzer.Analyze(dgvResultadoSource);
            if (_dashboardOptions == null)
                {
                _dashboardOptions = DashboardAnalyzer.GetDefaultOptions(_dashboardMetadata);
            }

            InicializarCombosDashboard(_dashboardMetadata, _dashboardOptions);
            ActualizarKPIs(_dashboardMetadata);
            DashboardChartBuilder.ConstruirChart(chartPrincipal, dgvResultadoSource, _dashboardOptions);
        }

        /// <summary>
        /// Row count uses N0 for thousands separators, so 12345 shows as "12,345" under an English
        /// culture; the other counts are plain integers.
        /// </summary>
        private void ActualizarKPIs(DashboardMetadata metadata)
        {
            this.lblRegistrosValor.Text = metadata.RowCount.ToString("N0");
            this.lblColumnasValor.Text = metadata.ColumnCount.ToString();
            this.lblNumericasValor.Text = metadata.NumericColumns.Count.ToString();
            this.lblAgrupacionesValor.Text = metadata.GroupCount.ToString();

        }
        /// <summary>
        /// Rebuilds all five combo lists from the metadata and the enums, then selects the current
        /// options. Returns without change if either argument is null.
        /// </summary>
        private void InicializarCombosDashboard(DashboardMetadata metadata, DashboardChartOptions options)
        {
            if (metadata == null || options == null)
            {
                return;
            }

            this._initControlsDashboard = true;
            // Layout is suspended while items change; the finally resumes it and clears the flag
            // even if a step throws, so the combos do not stay silenced.
            this.layoutControl2.SuspendLayout();
            try
            {
                this.cboChartTipo.Properties.Items.Clear();
                this.cboEjeX.Properties.Items.Clear();
                this.cboEjeY.Properties.Items.Clear();
                this.cboAgregado.Properties.Items.Clear();
                this.cboTop.Properties.Items.Clear();

                foreach (DashboardChartOptions.ChartType chartType in Enum.GetValues(typeof(DashboardChartOptions.ChartType)))
                {
                    this.cboChartTipo.Properties.Items.Add(chartType);
                }

                foreach (var columnaText in metadata.TextColumns)
                {
                    this.cboEjeX.Properties.Items.Add(columnaText);
                }

                foreach (var columnaNumeric in metadata.NumericColumns)
                {
                    this.cboEjeY.Properties.Items.Add(columnaNumeric);
                }

                foreach (DashboardChartOptions.AggregateType agregado in Enum.GetValues(typeof(DashboardChartOptions.AggregateType)))
                {
                    this.cboAgregado.Properties.Items.Add(agregado);
                }

                // The Top choices are fixed at 5, 10, 15 and 20.
                this.cboTop.Properties.Items.Add(5);
                this.cboTop.Properties.Items.Add(10);
                this.cboTop.Properties.Items.Add(15);
                this.cboTop.Properties.Items.Add(20);

                // Selections are set last, after the lists are filled and while the flag is still
                // true, so none of these assignments rebuilds the chart.
                this.cboChartTipo.EditValue = options.Type;
                this.cboEjeX.EditValue = options.XColumn;
                this.cboEjeY.EditValue = options.YColumn;
                this.cboAgregado.EditValue = options.Aggregate;
                this.cboTop.EditValue = options.Top;
            }
            finally
            {
                this.layoutControl2.ResumeLayout();
                this._initControlsDashboard = false;
            }
        }

        /// <summary>
        /// Copies each combo into the options through type patterns, so a null or mismatched value
        /// leaves that option unchanged. Top goes through ToString and TryParse, so a boxed 10
        /// gives "10" and then 10. The chart is rebuilt from the updated options.
        /// </summary>
        private void ActualizarVisualizacionDashboard()
        {
            if (_dashboardOptions == null)
            {
                return;
            }
            if (cboChartTipo.EditValue is DashboardChartOptions.ChartType tipoChart)
                _dashboardOptions.Type = tipoChart;

            if (cboEjeX.EditValue is DashboardColumnMetadata columnX)
                _dashboardOptions.XColumn = columnX;

            if (cboEjeY.EditValue is DashboardColumnMetadata columnY)
                _dashboardOptions.YColumn = columnY;

            if (cboAgregado.EditValue is DashboardChartOptions.AggregateType aggregateType)
                _dashboardOptions.Aggregate = aggregateType;

            if (this.cboTop.EditValue != null && int.TryParse(this.cboTop.EditValue.ToString(), out int valor))
            {
                _dashboardOptions.Top = valor;
            }

            DashboardChartBuilder.ConstruirChart(this.chartPrincipal, dgvResultadoSource, _dashboardOptions);
        }       

        /// <summary>
        /// Skips updates while the combos are being filled, and before any dashboard options exist.
        /// </summary>
        private void CombosDashboard_EditValueChanged(object sender, EventArgs e)
        {
            if (this._initControlsDashboard)
            {
                return;
            }

            if (this._dashboardOptions == null)
            {
                return;
            }             
            ActualizarVisualizacionDashboard();            
        }

        #endregion Métodos Utilitarios

        /// <summary>
        /// Disposes the designer container before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a ribbon with the Configuración, Inicio and Herramientas
        /// pages, a status bar with four labels, and a tab control holding the read-only result
        /// grid and the dashboard. The dashboard has four KPI panels, a chart and a row of option
        /// combos. It also wires the ItemClick, CheckedChanged, SelectedPageChanged,
        /// EditValueChanged and Load handlers. Manual edits must keep each BeginInit paired with
        /// its EndInit and each SuspendLayout with its ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIPrincipal));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            this.rcPrincipal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnNuevaConsulta = new DevExpress.XtraBars.BarButtonItem();
            this.btnImportarConsulta = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportarConsulta = new DevExpress.XtraBars.BarButtonItem();
            this.btnConfigurarServidor = new DevExpress.XtraBars.BarButtonItem();
            this.btnImprimirExcel = new DevExpress.XtraBars.BarButtonItem();
            this.btnImprimirPDF = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportarJSON = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportarCSV = new DevExpress.XtraBars.BarButtonItem();
            this.btnExportarXML = new DevExpress.XtraBars.BarButtonItem();
            this.btnAcercaDe = new DevExpress.XtraBars.BarButtonItem();
            this.btnCambiarBaseDatos = new DevExpress.XtraBars.BarButtonItem();
            this.btnLimpiarPantalla = new DevExpress.XtraBars.BarButtonItem();
            this.chkFormatoCondicional = new DevExpress.XtraBars.BarCheckItem();
            this.sbiApariencia = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.chtFormatoCondicional = new DevExpress.XtraBars.BarToggleSwitchItem();
            this.rgiTema = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.lblTipoDBMS = new DevExpress.XtraBars.BarStaticItem();
            this.lblNombreBD = new DevExpress.XtraBars.BarStaticItem();
            this.lblNumRegistros = new DevExpress.XtraBars.BarStaticItem();
            this.lblTiempoQuery = new DevExpress.XtraBars.BarStaticItem();
            this.btnSalir = new DevExpress.XtraBars.BarButtonItem();
            this.chkIncluirGrafico = new DevExpress.XtraBars.BarCheckItem();
            this.rpConfiguracion = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgServidor = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgAcercaDe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpInicio = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgQuery = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgImprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgExportar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpHerramientas = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rgEntorno = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgVisualizacion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgApariencia = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rgSalir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.repositoryItemRibbonSearchEdit1 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.dgvResultado = new DevExpress.XtraGrid.GridControl();
            this.dgvResultadoSource = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemRibbonSearchEdit2 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.repositoryItemRibbonSearchEdit3 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            this.tcPrincipal = new DevExpress.XtraTab.XtraTabControl();
            this.tpResultado = new DevExpress.XtraTab.XtraTabPage();
            this.tpDashboard = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.cboChartTipo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboEjeX = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboEjeY = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboAgregado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboTop = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutGroupOptions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chartPrincipal = new DevExpress.XtraCharts.ChartControl();
            this.pnlRegistros = new DevExpress.XtraEditors.PanelControl();
            this.lblRegistrosTitulo = new DevExpress.XtraEditors.LabelControl();
            this.lblRegistrosValor = new DevExpress.XtraEditors.LabelControl();
            this.pnlColumnas = new DevExpress.XtraEditors.PanelControl();
            this.lblColumnasTitulo = new DevExpress.XtraEditors.LabelControl();
            this.lblColumnasValor = new DevExpress.XtraEditors.LabelControl();
            this.pnlNumericas = new DevExpress.XtraEditors.PanelControl();
            this.lblNumericasTitulo = new DevExpress.XtraEditors.LabelControl();
            this.lblNumericasValor = new DevExpress.XtraEditors.LabelControl();
            this.pnlAgrupaciones = new DevExpress.XtraEditors.PanelControl();
            this.lblAgrupacionesTitulo = new DevExpress.XtraEditors.LabelControl();
            this.lblAgrupacionesValor = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutKpiGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutPnlRegistros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPnlColumnas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPnlNumericas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutPnlAgrupaciones = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutChartControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutChartOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.repositoryItemRibbonSearchEdit4 = new DevExpress.XtraBars.Ribbon.Internal.RepositoryItemRibbonSearchEdit();
            ((System.ComponentModel.ISupportInitialize)(this.rcPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultadoSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcPrincipal)).BeginInit();
            this.tcPrincipal.SuspendLayout();
            this.tpResultado.SuspendLayout();
            this.tpDashboard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboChartTipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEjeX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEjeY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgregado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPrincipal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRegistros)).BeginInit();
            this.pnlRegistros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumnas)).BeginInit();
            this.pnlColumnas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNumericas)).BeginInit();
            this.pnlNumericas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAgrupaciones)).BeginInit();
            this.pnlAgrupaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutKpiGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlRegistros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlColumnas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlNumericas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlAgrupaciones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutChartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutChartOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit4)).BeginInit();
            this.SuspendLayout();
            // 
            // rcPrincipal
            // 
            this.rcPrincipal.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(24, 30, 24, 30);
            this.rcPrincipal.ExpandCollapseItem.Id = 0;
            this.rcPrincipal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.rcPrincipal.ExpandCollapseItem,
            this.btnNuevaConsulta,
            this.btnImportarConsulta,
            this.btnExportarConsulta,
            this.btnConfigurarServidor,
            this.btnImprimirExcel,
            this.btnImprimirPDF,
            this.btnExportarJSON,
            this.btnExportarCSV,
            this.btnExportarXML,
            this.btnAcercaDe,
            this.btnCambiarBaseDatos,
            this.btnLimpiarPantalla,
            this.chkFormatoCondicional,
            this.sbiApariencia,
            this.barToggleSwitchItem1,
            this.chtFormatoCondicional,
            this.rgiTema,
            this.lblTipoDBMS,
            this.lblNombreBD,
            this.lblNumRegistros,
            this.lblTiempoQuery,
            this.btnSalir,
            this.chkIncluirGrafico});
            this.rcPrincipal.Location = new System.Drawing.Point(0, 0);
            this.rcPrincipal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rcPrincipal.MaxItemId = 26;
            this.rcPrincipal.Name = "rcPrincipal";
            this.rcPrincipal.OptionsMenuMinWidth = 288;
            this.rcPrincipal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpConfiguracion,
            this.rpInicio,
            this.rpHerramientas});
            this.rcPrincipal.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.rcPrincipal.Size = new System.Drawing.Size(1494, 193);
            this.rcPrincipal.StatusBar = this.ribbonStatusBar1;
            this.rcPrincipal.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // btnNuevaConsulta
            // 
            this.btnNuevaConsulta.Caption = "Crear/Editar Consulta";
            this.btnNuevaConsulta.Id = 1;
            this.btnNuevaConsulta.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnNuevaConsulta.ImageOptions.Image")));
            this.btnNuevaConsulta.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnNuevaConsulta.ImageOptions.LargeImage")));
            this.btnNuevaConsulta.Name = "btnNuevaConsulta";
            this.btnNuevaConsulta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNuevaConsulta_ItemClick);
            // 
            // btnImportarConsulta
            // 
            this.btnImportarConsulta.Caption = "Abrir Consulta";
            this.btnImportarConsulta.Id = 2;
            this.btnImportarConsulta.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImportarConsulta.ImageOptions.Image")));
            this.btnImportarConsulta.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnImportarConsulta.ImageOptions.LargeImage")));
            this.btnImportarConsulta.Name = "btnImportarConsulta";
            this.btnImportarConsulta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImportarConsulta_ItemClick);
            // 
            // btnExportarConsulta
            // 
            this.btnExportarConsulta.Caption = "Guardar Consulta";
            this.btnExportarConsulta.Id = 3;
            this.btnExportarConsulta.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarConsulta.ImageOptions.Image")));
            this.btnExportarConsulta.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExportarConsulta.ImageOptions.LargeImage")));
            this.btnExportarConsulta.Name = "btnExportarConsulta";
            this.btnExportarConsulta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportarConsulta_ItemClick);
            // 
            // btnConfigurarServidor
            // 
            this.btnConfigurarServidor.Caption = "Servidor";
            this.btnConfigurarServidor.Id = 4;
            this.btnConfigurarServidor.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnConfigurarServidor.ImageOptions.Image")));
            this.btnConfigurarServidor.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnConfigurarServidor.ImageOptions.LargeImage")));
            this.btnConfigurarServidor.Name = "btnConfigurarServidor";
            this.btnConfigurarServidor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnConfigurarServidor_ItemClick);
            // 
            // btnImprimirExcel
            // 
            this.btnImprimirExcel.Caption = "Archivo Excel";
            this.btnImprimirExcel.Id = 6;
            this.btnImprimirExcel.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirExcel.ImageOptions.Image")));
            this.btnImprimirExcel.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnImprimirExcel.ImageOptions.LargeImage")));
            this.btnImprimirExcel.Name = "btnImprimirExcel";
            this.btnImprimirExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImprimirExcel_ItemClick);
            // 
            // btnImprimirPDF
            // 
            this.btnImprimirPDF.Caption = "Archivo PDF";
            this.btnImprimirPDF.Id = 8;
            this.btnImprimirPDF.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirPDF.ImageOptions.Image")));
            this.btnImprimirPDF.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnImprimirPDF.ImageOptions.LargeImage")));
            this.btnImprimirPDF.Name = "btnImprimirPDF";
            this.btnImprimirPDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImprimirPDF_ItemClick);
            // 
            // btnExportarJSON
            // 
            this.btnExportarJSON.Caption = "Exportar a JSON";
            this.btnExportarJSON.Id = 9;
            this.btnExportarJSON.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarJSON.ImageOptions.Image")));
            this.btnExportarJSON.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExportarJSON.ImageOptions.LargeImage")));
            this.btnExportarJSON.Name = "btnExportarJSON";
            this.btnExportarJSON.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportarJSON_ItemClick);
            // 
            // btnExportarCSV
            // 
            this.btnExportarCSV.Caption = "Exportar a CSV";
            this.btnExportarCSV.Id = 10;
            this.btnExportarCSV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarCSV.ImageOptions.Image")));
            this.btnExportarCSV.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExportarCSV.ImageOptions.LargeImage")));
            this.btnExportarCSV.Name = "btnExportarCSV";
            this.btnExportarCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportarCSV_ItemClick);
            // 
            // btnExportarXML
            // 
            this.btnExportarXML.Caption = "Exportar a XML";
            this.btnExportarXML.Id = 11;
            this.btnExportarXML.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarXML.ImageOptions.Image")));
            this.btnExportarXML.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnExportarXML.ImageOptions.LargeImage")));
            this.btnExportarXML.Name = "btnExportarXML";
            this.btnExportarXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportarXML_ItemClick);
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.Caption = "Acerca de...";
            this.btnAcercaDe.Id = 12;
            this.btnAcercaDe.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnAcercaDe.ImageOptions.Image")));
            this.btnAcercaDe.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnAcercaDe.ImageOptions.LargeImage")));
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAcercaDe_ItemClick);
            // 
            // btnCambiarBaseDatos
            // 
            this.btnCambiarBaseDatos.Caption = "Cambiar BD";
            this.btnCambiarBaseDatos.Id = 13;
            this.btnCambiarBaseDatos.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCambiarBaseDatos.ImageOptions.Image")));
            this.btnCambiarBaseDatos.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnCambiarBaseDatos.ImageOptions.LargeImage")));
            this.btnCambiarBaseDatos.Name = "btnCambiarBaseDatos";
            this.btnCambiarBaseDatos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCambiarBaseDatos_ItemClick);
            // 
            // btnLimpiarPantalla
            // 
            this.btnLimpiarPantalla.Caption = "Nueva sesión";
            this.btnLimpiarPantalla.Id = 14;
            this.btnLimpiarPantalla.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLimpiarPantalla.ImageOptions.Image")));
            this.btnLimpiarPantalla.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnLimpiarPantalla.ImageOptions.LargeImage")));
            this.btnLimpiarPantalla.Name = "btnLimpiarPantalla";
            this.btnLimpiarPantalla.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLimpiarPantalla_ItemClick);
            // 
            // chkFormatoCondicional
            // 
            this.chkFormatoCondicional.BindableChecked = true;
            this.chkFormatoCondicional.Caption = "Formato inteligente";
            this.chkFormatoCondicional.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkFormatoCondicional.Checked = true;
            this.chkFormatoCondicional.Id = 15;
            this.chkFormatoCondicional.Name = "chkFormatoCondicional";
            // 
            // sbiApariencia
            // 
            this.sbiApariencia.Id = 16;
            this.sbiApariencia.Name = "sbiApariencia";
            // 
            // barToggleSwitchItem1
            // 
            this.barToggleSwitchItem1.Caption = "Formato inteligente";
            this.barToggleSwitchItem1.Id = 17;
            this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
            // 
            // chtFormatoCondicional
            // 
            this.chtFormatoCondicional.BindableChecked = true;
            this.chtFormatoCondicional.Caption = "Formato inteligente";
            this.chtFormatoCondicional.Checked = true;
            this.chtFormatoCondicional.Id = 18;
            this.chtFormatoCondicional.Name = "chtFormatoCondicional";
            this.chtFormatoCondicional.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.chtFormatoCondicional_CheckedChanged);
            // 
            // rgiTema
            // 
            this.rgiTema.Caption = "ribbonGalleryBarItem1";
            this.rgiTema.Id = 19;
            this.rgiTema.Name = "rgiTema";
            // 
            // lblTipoDBMS
            // 
            this.lblTipoDBMS.Caption = "Motor BD:";
            this.lblTipoDBMS.Id = 20;
            this.lblTipoDBMS.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lblTipoDBMS.ImageOptions.Image")));
            this.lblTipoDBMS.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("lblTipoDBMS.ImageOptions.LargeImage")));
            this.lblTipoDBMS.Name = "lblTipoDBMS";
            this.lblTipoDBMS.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // lblNombreBD
            // 
            this.lblNombreBD.Caption = "Base de Datos:";
            this.lblNombreBD.Id = 21;
            this.lblNombreBD.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lblNombreBD.ImageOptions.Image")));
            this.lblNombreBD.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("lblNombreBD.ImageOptions.LargeImage")));
            this.lblNombreBD.Name = "lblNombreBD";
            this.lblNombreBD.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // lblNumRegistros
            // 
            this.lblNumRegistros.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblNumRegistros.Caption = "Registros totales:";
            this.lblNumRegistros.Id = 22;
            this.lblNumRegistros.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lblNumRegistros.ImageOptions.Image")));
            this.lblNumRegistros.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("lblNumRegistros.ImageOptions.LargeImage")));
            this.lblNumRegistros.Name = "lblNumRegistros";
            this.lblNumRegistros.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // lblTiempoQuery
            // 
            this.lblTiempoQuery.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.lblTiempoQuery.Caption = "Tiempo query:";
            this.lblTiempoQuery.Id = 23;
            this.lblTiempoQuery.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("lblTiempoQuery.ImageOptions.Image")));
            this.lblTiempoQuery.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("lblTiempoQuery.ImageOptions.LargeImage")));
            this.lblTiempoQuery.Name = "lblTiempoQuery";
            this.lblTiempoQuery.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSalir
            // 
            this.btnSalir.Caption = "Salir";
            this.btnSalir.Id = 24;
            this.btnSalir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.ImageOptions.Image")));
            this.btnSalir.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnSalir.ImageOptions.LargeImage")));
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSalir_ItemClick);
            // 
            // chkIncluirGrafico
            // 
            this.chkIncluirGrafico.Caption = "Incluir gráfico";
            this.chkIncluirGrafico.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.chkIncluirGrafico.Id = 25;
            this.chkIncluirGrafico.Name = "chkIncluirGrafico";
            this.chkIncluirGrafico.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            this.chkIncluirGrafico.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.chkIncluirGrafico.VisibleInSearchMenu = false;
            // 
            // rpConfiguracion
            // 
            this.rpConfiguracion.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgServidor,
            this.rgAcercaDe});
            this.rpConfiguracion.MergeOrder = 2;
            this.rpConfiguracion.Name = "rpConfiguracion";
            this.rpConfiguracion.Text = "Configuración";
            // 
            // rgServidor
            // 
            this.rgServidor.ItemLinks.Add(this.btnConfigurarServidor);
            this.rgServidor.Name = "rgServidor";
            // 
            // rgAcercaDe
            // 
            this.rgAcercaDe.ItemLinks.Add(this.btnAcercaDe);
            this.rgAcercaDe.Name = "rgAcercaDe";
            // 
            // rpInicio
            // 
            this.rpInicio.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgQuery,
            this.rgImprimir,
            this.rgExportar});
            this.rpInicio.MergeOrder = 1;
            this.rpInicio.Name = "rpInicio";
            this.rpInicio.Text = "Inicio";
            // 
            // rgQuery
            // 
            this.rgQuery.ItemLinks.Add(this.btnNuevaConsulta);
            this.rgQuery.ItemLinks.Add(this.btnImportarConsulta);
            this.rgQuery.ItemLinks.Add(this.btnExportarConsulta);
            this.rgQuery.Name = "rgQuery";
            this.rgQuery.Text = "Consultar";
            // 
            // rgImprimir
            // 
            this.rgImprimir.ItemLinks.Add(this.btnImprimirExcel);
            this.rgImprimir.ItemLinks.Add(this.btnImprimirPDF);
            this.rgImprimir.ItemLinks.Add(this.chkIncluirGrafico);
            this.rgImprimir.ItemsLayout = DevExpress.XtraBars.Ribbon.RibbonPageGroupItemsLayout.TwoRows;
            this.rgImprimir.Name = "rgImprimir";
            this.rgImprimir.Text = "Imprimir";
            // 
            // rgExportar
            // 
            this.rgExportar.ItemLinks.Add(this.btnExportarCSV);
            this.rgExportar.ItemLinks.Add(this.btnExportarJSON);
            this.rgExportar.ItemLinks.Add(this.btnExportarXML);
            this.rgExportar.Name = "rgExportar";
            this.rgExportar.Text = "Exportar";
            // 
            // rpHerramientas
            // 
            this.rpHerramientas.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rgEntorno,
            this.rgVisualizacion,
            this.rgApariencia,
            this.rgSalir});
            this.rpHerramientas.MergeOrder = 3;
            this.rpHerramientas.Name = "rpHerramientas";
            this.rpHerramientas.Text = "Herramientas";
            // 
            // rgEntorno
            // 
            this.rgEntorno.ItemLinks.Add(this.btnCambiarBaseDatos);
            this.rgEntorno.ItemLinks.Add(this.btnLimpiarPantalla);
            this.rgEntorno.Name = "rgEntorno";
            this.rgEntorno.Text = "Entorno";
            // 
            // rgVisualizacion
            // 
            this.rgVisualizacion.ItemLinks.Add(this.chtFormatoCondicional);
            this.rgVisualizacion.Name = "rgVisualizacion";
            this.rgVisualizacion.Text = "Visualización";
            // 
            // rgApariencia
            // 
            this.rgApariencia.ItemLinks.Add(this.sbiApariencia);
            this.rgApariencia.Name = "rgApariencia";
            this.rgApariencia.Text = "Apariencia";
            // 
            // rgSalir
            // 
            this.rgSalir.ItemLinks.Add(this.btnSalir);
            this.rgSalir.Name = "rgSalir";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.lblTipoDBMS);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblNombreBD);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblNumRegistros);
            this.ribbonStatusBar1.ItemLinks.Add(this.lblTiempoQuery);
            this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 737);
            this.ribbonStatusBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.rcPrincipal;
            this.ribbonStatusBar1.Size = new System.Drawing.Size(1494, 30);
            // 
            // repositoryItemRibbonSearchEdit1
            // 
            this.repositoryItemRibbonSearchEdit1.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit1.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions1.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemRibbonSearchEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit1.Name = "repositoryItemRibbonSearchEdit1";
            this.repositoryItemRibbonSearchEdit1.NullText = "Search";
            // 
            // dgvResultado
            // 
            this.dgvResultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResultado.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvResultado.Location = new System.Drawing.Point(0, 0);
            this.dgvResultado.MainView = this.dgvResultadoSource;
            this.dgvResultado.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgvResultado.Name = "dgvResultado";
            this.dgvResultado.Size = new System.Drawing.Size(1492, 514);
            this.dgvResultado.TabIndex = 20;
            this.dgvResultado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvResultadoSource});
            // 
            // dgvResultadoSource
            // 
            this.dgvResultadoSource.GridControl = this.dgvResultado;
            this.dgvResultadoSource.Name = "dgvResultadoSource";
            this.dgvResultadoSource.OptionsBehavior.AlignGroupSummaryInGroupRow = DevExpress.Utils.DefaultBoolean.True;
            this.dgvResultadoSource.OptionsBehavior.Editable = false;
            this.dgvResultadoSource.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            this.dgvResultadoSource.OptionsClipboard.ClipboardMode = DevExpress.Export.ClipboardMode.Formatted;
            this.dgvResultadoSource.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.dgvResultadoSource.OptionsEditForm.PopupEditFormWidth = 700;
            this.dgvResultadoSource.OptionsFilter.AllowFilterEditor = false;
            this.dgvResultadoSource.OptionsFind.AlwaysVisible = true;
            this.dgvResultadoSource.OptionsFind.FindNullPrompt = "Buscar...";
            this.dgvResultadoSource.OptionsMenu.ShowConditionalFormattingItem = true;
            this.dgvResultadoSource.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.dgvResultadoSource.OptionsSelection.MultiSelect = true;
            this.dgvResultadoSource.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.dgvResultadoSource.OptionsView.BestFitMaxRowCount = 100;
            this.dgvResultadoSource.OptionsView.ColumnAutoWidth = false;
            this.dgvResultadoSource.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.dgvResultadoSource.OptionsView.ShowAutoFilterRow = true;
            this.dgvResultadoSource.OptionsView.ShowFooter = true;
            this.dgvResultadoSource.OptionsView.ShowGroupedColumns = true;
            // 
            // repositoryItemRibbonSearchEdit2
            // 
            this.repositoryItemRibbonSearchEdit2.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit2.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions3.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemRibbonSearchEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit2.Name = "repositoryItemRibbonSearchEdit2";
            this.repositoryItemRibbonSearchEdit2.NullText = "Search";
            // 
            // repositoryItemRibbonSearchEdit3
            // 
            this.repositoryItemRibbonSearchEdit3.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit3.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions5.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemRibbonSearchEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit3.Name = "repositoryItemRibbonSearchEdit3";
            this.repositoryItemRibbonSearchEdit3.NullText = "Search";
            // 
            // tcPrincipal
            // 
            this.tcPrincipal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tcPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPrincipal.Location = new System.Drawing.Point(0, 193);
            this.tcPrincipal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tcPrincipal.Name = "tcPrincipal";
            this.tcPrincipal.SelectedTabPage = this.tpResultado;
            this.tcPrincipal.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.tcPrincipal.Size = new System.Drawing.Size(1494, 544);
            this.tcPrincipal.TabIndex = 32;
            this.tcPrincipal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpResultado,
            this.tpDashboard});
            this.tcPrincipal.Transition.AllowTransition = DevExpress.Utils.DefaultBoolean.True;
            this.tcPrincipal.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tcPrincipal_SelectedPageChanged);
            // 
            // tpResultado
            // 
            this.tpResultado.Controls.Add(this.dgvResultado);
            this.tpResultado.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tpResultado.ImageOptions.Image")));
            this.tpResultado.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpResultado.Name = "tpResultado";
            this.tpResultado.Size = new System.Drawing.Size(1492, 514);
            this.tpResultado.Text = "Resultados";
            // 
            // tpDashboard
            // 
            this.tpDashboard.Controls.Add(this.layoutControl1);
            this.tpDashboard.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("tpDashboard.ImageOptions.Image")));
            this.tpDashboard.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpDashboard.Name = "tpDashboard";
            this.tpDashboard.Size = new System.Drawing.Size(1492, 514);
            this.tpDashboard.Text = "Dashboard";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.layoutControl2);
            this.layoutControl1.Controls.Add(this.chartPrincipal);
            this.layoutControl1.Controls.Add(this.pnlRegistros);
            this.layoutControl1.Controls.Add(this.pnlColumnas);
            this.layoutControl1.Controls.Add(this.pnlNumericas);
            this.layoutControl1.Controls.Add(this.pnlAgrupaciones);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3339, 251, 812, 500);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1492, 514);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControl2
            // 
            this.layoutControl2.AutoScroll = false;
            this.layoutControl2.Controls.Add(this.cboChartTipo);
            this.layoutControl2.Controls.Add(this.cboEjeX);
            this.layoutControl2.Controls.Add(this.cboEjeY);
            this.layoutControl2.Controls.Add(this.cboAgregado);
            this.layoutControl2.Controls.Add(this.cboTop);
            this.layoutControl2.Location = new System.Drawing.Point(12, 461);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1146, 214, 812, 500);
            this.layoutControl2.Root = this.layoutGroupOptions;
            this.layoutControl2.Size = new System.Drawing.Size(1468, 41);
            this.layoutControl2.TabIndex = 5;
            this.layoutControl2.Text = "layoutControl2";
            // 
            // cboChartTipo
            // 
            this.cboChartTipo.Location = new System.Drawing.Point(84, 12);
            this.cboChartTipo.MenuManager = this.rcPrincipal;
            this.cboChartTipo.Name = "cboChartTipo";
            this.cboChartTipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboChartTipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboChartTipo.Size = new System.Drawing.Size(175, 22);
            this.cboChartTipo.StyleController = this.layoutControl2;
            this.cboChartTipo.TabIndex = 4;
            this.cboChartTipo.EditValueChanged += new System.EventHandler(this.cboChartTipo_EditValueChanged);
            // 
            // cboEjeX
            // 
            this.cboEjeX.Location = new System.Drawing.Point(733, 12);
            this.cboEjeX.MenuManager = this.rcPrincipal;
            this.cboEjeX.Name = "cboEjeX";
            this.cboEjeX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEjeX.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboEjeX.Size = new System.Drawing.Size(304, 22);
            this.cboEjeX.StyleController = this.layoutControl2;
            this.cboEjeX.TabIndex = 5;
            this.cboEjeX.EditValueChanged += new System.EventHandler(this.cboEjeX_EditValueChanged);
            // 
            // cboEjeY
            // 
            this.cboEjeY.Location = new System.Drawing.Point(345, 12);
            this.cboEjeY.MenuManager = this.rcPrincipal;
            this.cboEjeY.Name = "cboEjeY";
            this.cboEjeY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEjeY.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboEjeY.Size = new System.Drawing.Size(302, 22);
            this.cboEjeY.StyleController = this.layoutControl2;
            this.cboEjeY.TabIndex = 6;
            this.cboEjeY.EditValueChanged += new System.EventHandler(this.cboEjeY_EditValueChanged);
            // 
            // cboAgregado
            // 
            this.cboAgregado.Location = new System.Drawing.Point(1123, 12);
            this.cboAgregado.MenuManager = this.rcPrincipal;
            this.cboAgregado.Name = "cboAgregado";
            this.cboAgregado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboAgregado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAgregado.Size = new System.Drawing.Size(161, 22);
            this.cboAgregado.StyleController = this.layoutControl2;
            this.cboAgregado.TabIndex = 7;
            this.cboAgregado.EditValueChanged += new System.EventHandler(this.cboAgregado_EditValueChanged);
            // 
            // cboTop
            // 
            this.cboTop.Location = new System.Drawing.Point(1370, 12);
            this.cboTop.MenuManager = this.rcPrincipal;
            this.cboTop.Name = "cboTop";
            this.cboTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTop.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTop.Size = new System.Drawing.Size(76, 22);
            this.cboTop.StyleController = this.layoutControl2;
            this.cboTop.TabIndex = 8;
            this.cboTop.EditValueChanged += new System.EventHandler(this.cboTop_EditValueChanged);
            // 
            // layoutGroupOptions
            // 
            this.layoutGroupOptions.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layoutGroupOptions.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroupOptions.GroupBordersVisible = false;
            this.layoutGroupOptions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.layoutControlItem1,
            this.layoutControlItem3});
            this.layoutGroupOptions.Name = "Root";
            this.layoutGroupOptions.Size = new System.Drawing.Size(1468, 46);
            this.layoutGroupOptions.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cboChartTipo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(251, 26);
            this.layoutControlItem2.Text = "Gráfico:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cboAgregado;
            this.layoutControlItem4.Location = new System.Drawing.Point(1039, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(237, 26);
            this.layoutControlItem4.Text = "Agregado:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cboTop;
            this.layoutControlItem5.Location = new System.Drawing.Point(1286, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(152, 26);
            this.layoutControlItem5.Text = "Top:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(60, 16);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(251, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(639, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(1029, 0);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(1276, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(1438, 0);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cboEjeY;
            this.layoutControlItem1.Location = new System.Drawing.Point(261, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(378, 26);
            this.layoutControlItem1.Text = "Eje Y:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(60, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cboEjeX;
            this.layoutControlItem3.Location = new System.Drawing.Point(649, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(380, 26);
            this.layoutControlItem3.Text = "Eje X:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(60, 16);
            // 
            // chartPrincipal
            // 
            this.chartPrincipal.AnimationStartMode = DevExpress.XtraCharts.ChartAnimationMode.OnDataChanged;
            this.chartPrincipal.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartPrincipal.Legend.LegendID = -1;
            this.chartPrincipal.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartPrincipal.Location = new System.Drawing.Point(16, 128);
            this.chartPrincipal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chartPrincipal.Name = "chartPrincipal";
            this.chartPrincipal.Padding.Bottom = 10;
            this.chartPrincipal.Padding.Left = 10;
            this.chartPrincipal.Padding.Right = 10;
            this.chartPrincipal.Padding.Top = 10;
            this.chartPrincipal.RuntimeHitTesting = true;
            this.chartPrincipal.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartPrincipal.Size = new System.Drawing.Size(1460, 325);
            this.chartPrincipal.TabIndex = 4;
            // 
            // pnlRegistros
            // 
            this.pnlRegistros.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlRegistros.Controls.Add(this.lblRegistrosTitulo);
            this.pnlRegistros.Controls.Add(this.lblRegistrosValor);
            this.pnlRegistros.Location = new System.Drawing.Point(15, 15);
            this.pnlRegistros.Margin = new System.Windows.Forms.Padding(12);
            this.pnlRegistros.MaximumSize = new System.Drawing.Size(0, 111);
            this.pnlRegistros.MinimumSize = new System.Drawing.Size(292, 111);
            this.pnlRegistros.Name = "pnlRegistros";
            this.pnlRegistros.Padding = new System.Windows.Forms.Padding(17, 18, 17, 18);
            this.pnlRegistros.Size = new System.Drawing.Size(352, 111);
            this.pnlRegistros.TabIndex = 0;
            // 
            // lblRegistrosTitulo
            // 
            this.lblRegistrosTitulo.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblRegistrosTitulo.Appearance.ForeColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lblRegistrosTitulo.Appearance.Options.UseFont = true;
            this.lblRegistrosTitulo.Appearance.Options.UseForeColor = true;
            this.lblRegistrosTitulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblRegistrosTitulo.Location = new System.Drawing.Point(15, 71);
            this.lblRegistrosTitulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblRegistrosTitulo.Name = "lblRegistrosTitulo";
            this.lblRegistrosTitulo.Size = new System.Drawing.Size(64, 46);
            this.lblRegistrosTitulo.TabIndex = 1;
            this.lblRegistrosTitulo.Text = "Registros";
            // 
            // lblRegistrosValor
            // 
            this.lblRegistrosValor.Appearance.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
            this.lblRegistrosValor.Appearance.Options.UseFont = true;
            this.lblRegistrosValor.Appearance.Options.UseTextOptions = true;
            this.lblRegistrosValor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblRegistrosValor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblRegistrosValor.Location = new System.Drawing.Point(15, 16);
            this.lblRegistrosValor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblRegistrosValor.Name = "lblRegistrosValor";
            this.lblRegistrosValor.Size = new System.Drawing.Size(21, 50);
            this.lblRegistrosValor.TabIndex = 0;
            this.lblRegistrosValor.Text = "0";
            // 
            // pnlColumnas
            // 
            this.pnlColumnas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlColumnas.Controls.Add(this.lblColumnasTitulo);
            this.pnlColumnas.Controls.Add(this.lblColumnasValor);
            this.pnlColumnas.Location = new System.Drawing.Point(372, 15);
            this.pnlColumnas.Margin = new System.Windows.Forms.Padding(12);
            this.pnlColumnas.MaximumSize = new System.Drawing.Size(0, 111);
            this.pnlColumnas.MinimumSize = new System.Drawing.Size(292, 111);
            this.pnlColumnas.Name = "pnlColumnas";
            this.pnlColumnas.Padding = new System.Windows.Forms.Padding(17, 18, 17, 18);
            this.pnlColumnas.Size = new System.Drawing.Size(351, 111);
            this.pnlColumnas.TabIndex = 1;
            // 
            // lblColumnasTitulo
            // 
            this.lblColumnasTitulo.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblColumnasTitulo.Appearance.ForeColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lblColumnasTitulo.Appearance.Options.UseFont = true;
            this.lblColumnasTitulo.Appearance.Options.UseForeColor = true;
            this.lblColumnasTitulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblColumnasTitulo.Location = new System.Drawing.Point(15, 71);
            this.lblColumnasTitulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblColumnasTitulo.Name = "lblColumnasTitulo";
            this.lblColumnasTitulo.Size = new System.Drawing.Size(66, 46);
            this.lblColumnasTitulo.TabIndex = 1;
            this.lblColumnasTitulo.Text = "Columnas";
            // 
            // lblColumnasValor
            // 
            this.lblColumnasValor.Appearance.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
            this.lblColumnasValor.Appearance.Options.UseFont = true;
            this.lblColumnasValor.Appearance.Options.UseTextOptions = true;
            this.lblColumnasValor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblColumnasValor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblColumnasValor.Location = new System.Drawing.Point(15, 16);
            this.lblColumnasValor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblColumnasValor.Name = "lblColumnasValor";
            this.lblColumnasValor.Size = new System.Drawing.Size(21, 50);
            this.lblColumnasValor.TabIndex = 0;
            this.lblColumnasValor.Text = "0";
            // 
            // pnlNumericas
            // 
            this.pnlNumericas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNumericas.Controls.Add(this.lblNumericasTitulo);
            this.pnlNumericas.Controls.Add(this.lblNumericasValor);
            this.pnlNumericas.Location = new System.Drawing.Point(728, 15);
            this.pnlNumericas.Margin = new System.Windows.Forms.Padding(12);
            this.pnlNumericas.MaximumSize = new System.Drawing.Size(0, 111);
            this.pnlNumericas.MinimumSize = new System.Drawing.Size(292, 111);
            this.pnlNumericas.Name = "pnlNumericas";
            this.pnlNumericas.Padding = new System.Windows.Forms.Padding(17, 18, 17, 18);
            this.pnlNumericas.Size = new System.Drawing.Size(374, 111);
            this.pnlNumericas.TabIndex = 2;
            // 
            // lblNumericasTitulo
            // 
            this.lblNumericasTitulo.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblNumericasTitulo.Appearance.ForeColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lblNumericasTitulo.Appearance.Options.UseFont = true;
            this.lblNumericasTitulo.Appearance.Options.UseForeColor = true;
            this.lblNumericasTitulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNumericasTitulo.Location = new System.Drawing.Point(15, 71);
            this.lblNumericasTitulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNumericasTitulo.Name = "lblNumericasTitulo";
            this.lblNumericasTitulo.Size = new System.Drawing.Size(72, 46);
            this.lblNumericasTitulo.TabIndex = 1;
            this.lblNumericasTitulo.Text = "Numéricas";
            // 
            // lblNumericasValor
            // 
            this.lblNumericasValor.Appearance.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
            this.lblNumericasValor.Appearance.Options.UseFont = true;
            this.lblNumericasValor.Appearance.Options.UseTextOptions = true;
            this.lblNumericasValor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblNumericasValor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblNumericasValor.Location = new System.Drawing.Point(15, 16);
            this.lblNumericasValor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblNumericasValor.Name = "lblNumericasValor";
            this.lblNumericasValor.Size = new System.Drawing.Size(21, 50);
            this.lblNumericasValor.TabIndex = 0;
            this.lblNumericasValor.Text = "0";
            // 
            // pnlAgrupaciones
            // 
            this.pnlAgrupaciones.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAgrupaciones.Controls.Add(this.lblAgrupacionesTitulo);
            this.pnlAgrupaciones.Controls.Add(this.lblAgrupacionesValor);
            this.pnlAgrupaciones.Location = new System.Drawing.Point(1107, 15);
            this.pnlAgrupaciones.Margin = new System.Windows.Forms.Padding(12);
            this.pnlAgrupaciones.MaximumSize = new System.Drawing.Size(0, 111);
            this.pnlAgrupaciones.MinimumSize = new System.Drawing.Size(292, 111);
            this.pnlAgrupaciones.Name = "pnlAgrupaciones";
            this.pnlAgrupaciones.Padding = new System.Windows.Forms.Padding(17, 18, 17, 18);
            this.pnlAgrupaciones.Size = new System.Drawing.Size(375, 111);
            this.pnlAgrupaciones.TabIndex = 3;
            // 
            // lblAgrupacionesTitulo
            // 
            this.lblAgrupacionesTitulo.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAgrupacionesTitulo.Appearance.ForeColor = System.Drawing.Color.FromArgb(110, 110, 110);
            this.lblAgrupacionesTitulo.Appearance.Options.UseFont = true;
            this.lblAgrupacionesTitulo.Appearance.Options.UseForeColor = true;
            this.lblAgrupacionesTitulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblAgrupacionesTitulo.Location = new System.Drawing.Point(15, 71);
            this.lblAgrupacionesTitulo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblAgrupacionesTitulo.Name = "lblAgrupacionesTitulo";
            this.lblAgrupacionesTitulo.Size = new System.Drawing.Size(115, 23);
            this.lblAgrupacionesTitulo.TabIndex = 1;
            this.lblAgrupacionesTitulo.Text = "Agrupaciones";
            // 
            // lblAgrupacionesValor
            // 
            this.lblAgrupacionesValor.Appearance.Font = new System.Drawing.Font("Segoe UI", 22F, System.Drawing.FontStyle.Bold);
            this.lblAgrupacionesValor.Appearance.Options.UseFont = true;
            this.lblAgrupacionesValor.Appearance.Options.UseTextOptions = true;
            this.lblAgrupacionesValor.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblAgrupacionesValor.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblAgrupacionesValor.Location = new System.Drawing.Point(15, 16);
            this.lblAgrupacionesValor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblAgrupacionesValor.Name = "lblAgrupacionesValor";
            this.lblAgrupacionesValor.Size = new System.Drawing.Size(21, 50);
            this.lblAgrupacionesValor.TabIndex = 0;
            this.lblAgrupacionesValor.Text = "0";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutKpiGroup,
            this.simpleSeparator1,
            this.layoutChartControl,
            this.layoutChartOptions});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1492, 514);
            this.Root.TextVisible = false;
            // 
            // layoutKpiGroup
            // 
            this.layoutKpiGroup.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layoutKpiGroup.GroupBordersVisible = false;
            this.layoutKpiGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutPnlRegistros,
            this.layoutPnlColumnas,
            this.layoutPnlNumericas,
            this.layoutPnlAgrupaciones});
            this.layoutKpiGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutKpiGroup.Name = "layoutKpiGroup";
            this.layoutKpiGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 0, 30, 0);
            this.layoutKpiGroup.Size = new System.Drawing.Size(1472, 111);
            this.layoutKpiGroup.TextVisible = false;
            // 
            // layoutPnlRegistros
            // 
            this.layoutPnlRegistros.Control = this.pnlRegistros;
            this.layoutPnlRegistros.Location = new System.Drawing.Point(0, 0);
            this.layoutPnlRegistros.MaxSize = new System.Drawing.Size(0, 111);
            this.layoutPnlRegistros.MinSize = new System.Drawing.Size(175, 111);
            this.layoutPnlRegistros.Name = "layoutPnlRegistros";
            this.layoutPnlRegistros.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutPnlRegistros.Size = new System.Drawing.Size(357, 111);
            this.layoutPnlRegistros.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutPnlRegistros.TextSize = new System.Drawing.Size(0, 0);
            this.layoutPnlRegistros.TextVisible = false;
            // 
            // layoutPnlColumnas
            // 
            this.layoutPnlColumnas.Control = this.pnlColumnas;
            this.layoutPnlColumnas.Location = new System.Drawing.Point(357, 0);
            this.layoutPnlColumnas.MaxSize = new System.Drawing.Size(0, 111);
            this.layoutPnlColumnas.MinSize = new System.Drawing.Size(175, 111);
            this.layoutPnlColumnas.Name = "layoutPnlColumnas";
            this.layoutPnlColumnas.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutPnlColumnas.Size = new System.Drawing.Size(356, 111);
            this.layoutPnlColumnas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutPnlColumnas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutPnlColumnas.TextVisible = false;
            // 
            // layoutPnlNumericas
            // 
            this.layoutPnlNumericas.Control = this.pnlNumericas;
            this.layoutPnlNumericas.Location = new System.Drawing.Point(713, 0);
            this.layoutPnlNumericas.MaxSize = new System.Drawing.Size(0, 111);
            this.layoutPnlNumericas.MinSize = new System.Drawing.Size(175, 111);
            this.layoutPnlNumericas.Name = "layoutPnlNumericas";
            this.layoutPnlNumericas.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutPnlNumericas.Size = new System.Drawing.Size(379, 111);
            this.layoutPnlNumericas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutPnlNumericas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutPnlNumericas.TextVisible = false;
            // 
            // layoutPnlAgrupaciones
            // 
            this.layoutPnlAgrupaciones.Control = this.pnlAgrupaciones;
            this.layoutPnlAgrupaciones.Location = new System.Drawing.Point(1092, 0);
            this.layoutPnlAgrupaciones.MaxSize = new System.Drawing.Size(0, 111);
            this.layoutPnlAgrupaciones.MinSize = new System.Drawing.Size(175, 111);
            this.layoutPnlAgrupaciones.Name = "layoutPnlAgrupaciones";
            this.layoutPnlAgrupaciones.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 0, 5, 0);
            this.layoutPnlAgrupaciones.Size = new System.Drawing.Size(380, 111);
            this.layoutPnlAgrupaciones.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutPnlAgrupaciones.TextSize = new System.Drawing.Size(0, 0);
            this.layoutPnlAgrupaciones.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 111);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1472, 1);
            // 
            // layoutChartControl
            // 
            this.layoutChartControl.Control = this.chartPrincipal;
            this.layoutChartControl.Location = new System.Drawing.Point(0, 112);
            this.layoutChartControl.Name = "layoutChartControl";
            this.layoutChartControl.Padding = new DevExpress.XtraLayout.Utils.Padding(6, 6, 6, 6);
            this.layoutChartControl.Size = new System.Drawing.Size(1472, 337);
            this.layoutChartControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutChartControl.TextVisible = false;
            // 
            // layoutChartOptions
            // 
            this.layoutChartOptions.Control = this.layoutControl2;
            this.layoutChartOptions.Location = new System.Drawing.Point(0, 449);
            this.layoutChartOptions.MaxSize = new System.Drawing.Size(0, 45);
            this.layoutChartOptions.MinSize = new System.Drawing.Size(1, 38);
            this.layoutChartOptions.Name = "layoutChartOptions";
            this.layoutChartOptions.Size = new System.Drawing.Size(1472, 45);
            this.layoutChartOptions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutChartOptions.TextSize = new System.Drawing.Size(0, 0);
            this.layoutChartOptions.TextVisible = false;
            // 
            // repositoryItemRibbonSearchEdit4
            // 
            this.repositoryItemRibbonSearchEdit4.AllowFocused = false;
            this.repositoryItemRibbonSearchEdit4.AutoHeight = false;
            this.repositoryItemRibbonSearchEdit4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            editorButtonImageOptions7.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.repositoryItemRibbonSearchEdit4.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, true, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear, "", -1, true, false, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemRibbonSearchEdit4.Name = "repositoryItemRibbonSearchEdit4";
            this.repositoryItemRibbonSearchEdit4.NullText = "Search";
            // 
            // MDIPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1494, 767);
            this.Controls.Add(this.tcPrincipal);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.rcPrincipal);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MDIPrincipal.IconOptions.Icon")));
            this.IsMdiContainer = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MDIPrincipal";
            this.Ribbon = this.rcPrincipal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar1;
            this.Text = "Query Builder - Constructor de Consultas";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MDIPrincipal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rcPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResultadoSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcPrincipal)).EndInit();
            this.tcPrincipal.ResumeLayout(false);
            this.tpResultado.ResumeLayout(false);
            this.tpDashboard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboChartTipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEjeX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboEjeY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAgregado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartPrincipal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRegistros)).EndInit();
            this.pnlRegistros.ResumeLayout(false);
            this.pnlRegistros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlColumnas)).EndInit();
            this.pnlColumnas.ResumeLayout(false);
            this.pnlColumnas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNumericas)).EndInit();
            this.pnlNumericas.ResumeLayout(false);
            this.pnlNumericas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAgrupaciones)).EndInit();
            this.pnlAgrupaciones.ResumeLayout(false);
            this.pnlAgrupaciones.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutKpiGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlRegistros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlColumnas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlNumericas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutPnlAgrupaciones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutChartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutChartOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRibbonSearchEdit4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
