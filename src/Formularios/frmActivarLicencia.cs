using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QueryBuilder.License;

namespace QueryBuilder.Formularios
{
    public partial class frmActivarLicencia : DevExpress.XtraEditors.XtraForm
    {
        public frmActivarLicencia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows this machine's id, which the user sends to ask for a key.
        /// </summary>
        private void frmActivarLicencia_Load(object sender, EventArgs e)
        {
            txtIdEquipo.Text = MachineProvider.GetOrCreateMachineId();
        }

        /// <summary>
        /// Shows the result of the activation; only a Valid licence closes the dialog with OK.
        /// </summary>
        private void btnActivar_Click(object sender, EventArgs e)
        {
            string clave = memClave.Text.Trim();
            if (string.IsNullOrEmpty(clave))
            {
                XtraMessageBox.Show("Ingrese la clave de licencia.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var resultado = new LicenseService().ActivateOffline(clave);
            XtraMessageBox.Show(
                LicenseManagerStatus.GetMessageLicense(resultado),
                "Activar licencia",
                MessageBoxButtons.OK,
                LicenseManagerStatus.GetIcon(resultado.Status));

            if (resultado.Status == LicenseStatus.Valid)
            {
                this.DialogResult = DialogResult.OK;
            }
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

        private DevExpress.XtraEditors.LabelControl lblIdEquipo;
        private DevExpress.XtraEditors.TextEdit txtIdEquipo;
        private DevExpress.XtraEditors.LabelControl lblClave;
        private DevExpress.XtraEditors.MemoEdit memClave;
        private DevExpress.XtraEditors.SimpleButton btnActivar;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;

        private void InitializeComponent()
        {
            this.lblIdEquipo = new DevExpress.XtraEditors.LabelControl();
            this.txtIdEquipo = new DevExpress.XtraEditors.TextEdit();
            this.lblClave = new DevExpress.XtraEditors.LabelControl();
            this.memClave = new DevExpress.XtraEditors.MemoEdit();
            this.btnActivar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblIdEquipo
            // 
            this.lblIdEquipo.Location = new System.Drawing.Point(15, 15);
            this.lblIdEquipo.Name = "lblIdEquipo";
            this.lblIdEquipo.Text = "ID de este equipo (envíelo para solicitar su licencia):";
            // 
            // txtIdEquipo
            // 
            this.txtIdEquipo.Location = new System.Drawing.Point(15, 40);
            this.txtIdEquipo.Name = "txtIdEquipo";
            this.txtIdEquipo.Properties.ReadOnly = true;
            this.txtIdEquipo.Size = new System.Drawing.Size(470, 22);
            this.txtIdEquipo.TabIndex = 0;
            // 
            // lblClave
            // 
            this.lblClave.Location = new System.Drawing.Point(15, 80);
            this.lblClave.Name = "lblClave";
            this.lblClave.Text = "Clave de licencia:";
            // 
            // memClave
            // 
            this.memClave.Location = new System.Drawing.Point(15, 105);
            this.memClave.Name = "memClave";
            this.memClave.Size = new System.Drawing.Size(470, 110);
            this.memClave.TabIndex = 1;
            // 
            // btnActivar
            // 
            this.btnActivar.Location = new System.Drawing.Point(275, 230);
            this.btnActivar.Name = "btnActivar";
            this.btnActivar.Size = new System.Drawing.Size(100, 30);
            this.btnActivar.TabIndex = 2;
            this.btnActivar.Text = "Activar";
            this.btnActivar.Click += new System.EventHandler(this.btnActivar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Location = new System.Drawing.Point(385, 230);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(100, 30);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            // 
            // frmActivarLicencia
            // 
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(500, 275);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnActivar);
            this.Controls.Add(this.memClave);
            this.Controls.Add(this.lblClave);
            this.Controls.Add(this.txtIdEquipo);
            this.Controls.Add(this.lblIdEquipo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivarLicencia";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activar licencia";
            this.Load += new System.EventHandler(this.frmActivarLicencia_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
