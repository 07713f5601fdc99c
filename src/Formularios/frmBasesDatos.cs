using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QueryBuilder.Configuracion;

namespace QueryBuilder.Formularios
{
    public partial class frmBasesDatos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// True only after the user accepted a database (or Oracle schema); the caller reads it
        /// after ShowDialog.
        /// </summary>
        public bool accion;

        public frmBasesDatos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets a new ConexionManager for the saved settings as the global current connection and
        /// lists its databases, the saved one chosen first when it is listed.
        /// </summary>
        private void frmBasesDatos_Load(object sender, EventArgs e)
        {
            try
            {
                var config = ConfigArchivo.CargarConfiguracion();
                if (config == null)
                {
                    XtraMessageBox.Show("No se encontró ninguna configuración.\n\n Configure un Servidor para continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                var manager = new ConexionManager(config);
                ConexionManager.GlobalManager.ConexionActual = manager;

                bool esOracle = config.TipoBDMS == TipoBDMS.Oracle;
                lblSeleccione.Text = esOracle ? "Seleccione el esquema:" : "Seleccione la base de datos:";
                colNombre.Text = esOracle ? "Esquema" : "Base de datos";

                foreach (var bd in manager.ObtenerBasesDeDatos())
                {
                    var fila = new ListViewItem(bd.Id.ToString()) { Tag = bd };
                    fila.SubItems.Add(bd.Nombre);
                    lvBasesDatos.Items.Add(fila);
                    if (bd.Nombre == config.BaseDeDatos)
                    {
                        fila.Selected = true;
                        fila.Focused = true;
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (lvBasesDatos.SelectedItems.Count == 0)
            {
                XtraMessageBox.Show("Seleccione una opción de la lista.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var bd = (ConexionManager.BaseDeDatosListadas)lvBasesDatos.SelectedItems[0].Tag;
            ConexionManager.GlobalManager.ConexionActual.BDSeleccionada = bd.Nombre;
            accion = true;
            this.DialogResult = DialogResult.OK;
        }

        #region DevExpress Form

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.LabelControl lblSeleccione;
        private System.Windows.Forms.ListView lvBasesDatos;
        private System.Windows.Forms.ColumnHeader colId;
        private System.Windows.Forms.ColumnHeader colNombre;
        private DevExpress.XtraEditors.SimpleButton btnAceptar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        private void InitializeComponent()
        {
            this.lblSeleccione = new DevExpress.XtraEditors.LabelControl();
            this.lvBasesDatos = new System.Windows.Forms.ListView();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colNombre = new System.Windows.Forms.ColumnHeader();
            this.btnAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblSeleccione
            // 
            this.lblSeleccione.Location = new System.Drawing.Point(15, 15);
            this.lblSeleccione.Name = "lblSeleccione";
            this.lblSeleccione.Text = "Seleccione la base de datos:";
            // 
            // lvBasesDatos
            // 
            this.lvBasesDatos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colNombre});
            this.lvBasesDatos.FullRowSelect = true;
            this.lvBasesDatos.HideSelection = false;
            this.lvBasesDatos.Location = new System.Drawing.Point(15, 40);
            this.lvBasesDatos.MultiSelect = false;
            this.lvBasesDatos.Name = "lvBasesDatos";
            this.lvBasesDatos.Size = new System.Drawing.Size(330, 250);
            this.lvBasesDatos.TabIndex = 0;
            this.lvBasesDatos.View = System.Windows.Forms.View.Details;
            this.lvBasesDatos.DoubleClick += new System.EventHandler(this.btnAceptar_Click);
            // 
            // colId
            // 
            this.colId.Text = "Id";
            this.colId.Width = 50;
            // 
            // colNombre
            // 
            this.colNombre.Text = "Base de datos";
            this.colNombre.Width = 255;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new System.Drawing.Point(135, 305);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new System.Drawing.Size(100, 30);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(245, 305);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(100, 30);
            this.btnCancelar.TabIndex = 2;
            this.btnCancelar.Text = "Cancelar";
            // 
            // frmBasesDatos
            // 
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(360, 350);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.lvBasesDatos);
            this.Controls.Add(this.lblSeleccione);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBasesDatos";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bases de datos";
            this.Load += new System.EventHandler(this.frmBasesDatos_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
