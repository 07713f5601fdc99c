/*
 * Shows an about-and-license dialog. When the form loads, and again after the activation dialog
 * closes, it asks LicenseService for a validation result and reads the stored license from
 * LicenseStorage. It then fills the labels from both sources. The validation result decides the
 * status text, status color, days remaining and the button caption, while the stored license
 * supplies the customer name, license ID, license type and dates. The contact and web links hand
 * their targets to the operating system shell, and the designer region builds the fixed-size
 * layout and wires every handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QueryBuilder.License;
using QueryBuilder.Properties;

namespace QueryBuilder.Formularios
{
    public partial class frmAcercaDeLicencia : DevExpress.XtraEditors.XtraForm
    {
        public frmAcercaDeLicencia()
        {
            InitializeComponent();
        }

        private void frmAcercaDeLicencia_Load(object sender, EventArgs e)
        {
            CargarInformacionLicencia();
        }

        /// <summary>
        /// Opens activation modally. An OK result is passed on through this form's DialogResult,
        /// which closes this form when it was itself shown with ShowDialog.
        /// </summary>
        private void btnActivarLicencia_Click(object sender, EventArgs e)
        {
            using (frmActivarLicencia frmActivar = new frmActivarLicencia())
            {
                if (frmActivar.ShowDialog() == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.OK;
                }

                // Reloads whether activation succeeded or was cancelled, so the labels always
                // reflect the license as it is stored now.
                CargarInformacionLicencia();
            }
        }

        private void lblEmailApp_Click(object sender, EventArgs e)
        {
            // Datos de contacto
            string email = "ventasqb@evteno.com.mx";
            string asunto = "Solicitud de Licencia Query Builder";

            // Generamos el enlace maestro
            string uriMailto = $"mailto:{email}?subject={Uri.EscapeDataString(asunto)}";

            // Any exception from starting the mail handler falls back to copying the address to
            // the clipboard, so the user can still reach the contact.
            try
            {
                // Windows buscará qué programa está asignado a "mailto:" y lo abrirá.
                Process.Start(uriMailto);
            }
            catch (Exception)
            {
                // Si no hay programa de correo configurado
                Clipboard.SetText(email);

                XtraMessageBox.Show(
                    "La dirección de correo ha sido copiada al portapapeles.",
                    "Query Builder",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// If LoadLicense returns null, the name and ID labels show "N/A", the type label shows
        /// "Licencia anual" because null is not "Trial", and both date labels receive null text.
        /// </summary>
        private void CargarInformacionLicencia()
        {
            var licenseService = new LicenseService();
            var resultado = licenseService.Validate();
            var licenseInfo = LicenseStorage.LoadLicense();

            lblVersionApp.Text = Application.ProductVersion;
            lblEstadoLicencia.Text = LicenseManagerStatus.GetMessageLicense(resultado);
            // The "Trial" match is exact and case-sensitive. Trial licenses hide the customer name
            // and ID.
            lblNombreClienteLicencia.Text = licenseInfo?.LicenseType == "Trial" ? "Versión de prueba" : (licenseInfo?.CustomerName ?? "N/A");
            lblIDLicencia.Text = licenseInfo?.LicenseType == "Trial" ? "-" : (licenseInfo?.LicenseId ?? "N/A");
            lblTipoLicencia.Text = licenseInfo?.LicenseType == "Trial"
                ? "Licencia de prueba (Trial)"
                : "Licencia anual";
            lblFechaInstalacionLicencia.Text = licenseInfo?.InstallDate.ToString("dd/MM/yyyy");
            lblFechaExpiraLicencia.Text = licenseInfo?.ExpirationDate.ToString("dd/MM/yyyy");
            // Clamps negative values. For example, a DaysRemaining of -5 displays 0.
            lblDiasRestantesLicencia.Text = Math.Max(0, resultado.DaysRemaining).ToString();
            lblEstadoLicencia.ForeColor = GetColor(resultado.Status);
            // TrialValid and TrialExpired map to "Activar licencia", and LicenseExpired maps to
            // "Renovar licencia". Every other status, including Valid, maps to "Reactivar
            // licencia".
            btnActivarLicencia.Text = resultado.Status == LicenseStatus.TrialValid || resultado.Status == LicenseStatus.TrialExpired
                ? "Activar licencia"
                : resultado.Status == LicenseStatus.LicenseExpired
                    ? "Renovar licencia"
                    : "Reactivar licencia";
        }

        /// <summary>
        /// Maps Valid to green and TrialValid to dark orange. Every other status, including both
        /// expired states, falls to red.
        /// </summary>
        private Color GetColor(LicenseStatus status)
        {
            switch (status)
            {
                case LicenseStatus.Valid:
                    return Color.Green;
                case LicenseStatus.TrialValid:
                    return Color.DarkOrange;
                default:
                    return Color.Red;
            }
        }
        private void hlWeb_Click(object sender, EventArgs e)
        {
            try
            {
                // UseShellExecute set to true lets the shell open the URL in the default browser.
                // Any failure is reported to the user together with the exception message.
                Process.Start(new ProcessStartInfo
                {
                    FileName = "https://www.evteno.com.mx",
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "No fue posible abrir el sitio web.\n" + ex.Message,
                    "Query Builder",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        #region DevExpress Form

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer-owned components only when called from Dispose(), not from the
        /// finalizer, and then lets the base form release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblEmpresaApp;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblVersionApp;
        private DevExpress.XtraEditors.LabelControl lblEstadoLicencia;
        private DevExpress.XtraEditors.LabelControl lblDiasRestantesLicencia;
        private DevExpress.XtraEditors.LabelControl lblFechaExpiraLicencia;
        private DevExpress.XtraEditors.LabelControl lblFechaInstalacionLicencia;
        private DevExpress.XtraEditors.LabelControl lblTipoLicencia;
        private PictureBox pbLogoApp;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SimpleButton btnActivarLicencia;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.LabelControl lblIDLicencia;
        private DevExpress.XtraEditors.LabelControl lblNombreClienteLicencia;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private LabelControl labelControl8;
        private DevExpress.XtraEditors.HyperlinkLabelControl lblEmailApp;
        private LabelControl labelControl11;
        private DevExpress.XtraEditors.HyperlinkLabelControl hlWeb;
        /// <summary>
        /// Each BeginInit and SuspendLayout call made here is matched at the end, so the controls
        /// lay out once after all their properties are set. This is also where the Load and Click
        /// handlers are attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblEmpresaApp = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblDiasRestantesLicencia = new DevExpress.XtraEditors.LabelControl();
            this.lblFechaExpiraLicencia = new DevExpress.XtraEditors.LabelControl();
            this.lblFechaInstalacionLicencia = new DevExpress.XtraEditors.LabelControl();
            this.lblIDLicencia = new DevExpress.XtraEditors.LabelControl();
            this.lblNombreClienteLicencia = new DevExpress.XtraEditors.LabelControl();
            this.lblTipoLicencia = new DevExpress.XtraEditors.LabelControl();
            this.lblEstadoLicencia = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblVersionApp = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.btnActivarLicencia = new DevExpress.XtraEditors.SimpleButton();
            this.pbLogoApp = new System.Windows.Forms.PictureBox();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailApp = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.hlWeb = new DevExpress.XtraEditors.HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoApp)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl6.Location = new System.Drawing.Point(123, 10);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(123, 25);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "Query Builder";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(123, 41);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 16);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Versión:";
            // 
            // lblEmpresaApp
            // 
            this.lblEmpresaApp.Location = new System.Drawing.Point(123, 65);
            this.lblEmpresaApp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblEmpresaApp.Name = "lblEmpresaApp";
            this.lblEmpresaApp.Size = new System.Drawing.Size(72, 16);
            this.lblEmpresaApp.TabIndex = 13;
            this.lblEmpresaApp.Text = "RC Software";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblDiasRestantesLicencia);
            this.groupControl1.Controls.Add(this.lblFechaExpiraLicencia);
            this.groupControl1.Controls.Add(this.lblFechaInstalacionLicencia);
            this.groupControl1.Controls.Add(this.lblIDLicencia);
            this.groupControl1.Controls.Add(this.lblNombreClienteLicencia);
            this.groupControl1.Controls.Add(this.lblTipoLicencia);
            this.groupControl1.Controls.Add(this.lblEstadoLicencia);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Location = new System.Drawing.Point(20, 172);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(418, 250);
            this.groupControl1.TabIndex = 14;
            this.groupControl1.Text = "ESTADO DE LICENCIA ";
            // 
            // lblDiasRestantesLicencia
            // 
            this.lblDiasRestantesLicencia.Location = new System.Drawing.Point(102, 222);
            this.lblDiasRestantesLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblDiasRestantesLicencia.Name = "lblDiasRestantesLicencia";
            this.lblDiasRestantesLicencia.Size = new System.Drawing.Size(39, 16);
            this.lblDiasRestantesLicencia.TabIndex = 24;
            this.lblDiasRestantesLicencia.Text = "Restan";
            // 
            // lblFechaExpiraLicencia
            // 
            this.lblFechaExpiraLicencia.Location = new System.Drawing.Point(101, 195);
            this.lblFechaExpiraLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblFechaExpiraLicencia.Name = "lblFechaExpiraLicencia";
            this.lblFechaExpiraLicencia.Size = new System.Drawing.Size(35, 16);
            this.lblFechaExpiraLicencia.TabIndex = 23;
            this.lblFechaExpiraLicencia.Text = "Expira";
            // 
            // lblFechaInstalacionLicencia
            // 
            this.lblFechaInstalacionLicencia.Location = new System.Drawing.Point(101, 168);
            this.lblFechaInstalacionLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblFechaInstalacionLicencia.Name = "lblFechaInstalacionLicencia";
            this.lblFechaInstalacionLicencia.Size = new System.Drawing.Size(61, 16);
            this.lblFechaInstalacionLicencia.TabIndex = 22;
            this.lblFechaInstalacionLicencia.Text = "Instalación";
            // 
            // lblIDLicencia
            // 
            this.lblIDLicencia.Location = new System.Drawing.Point(101, 114);
            this.lblIDLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblIDLicencia.Name = "lblIDLicencia";
            this.lblIDLicencia.Size = new System.Drawing.Size(61, 16);
            this.lblIDLicencia.TabIndex = 21;
            this.lblIDLicencia.Text = "Licencia ID";
            // 
            // lblNombreClienteLicencia
            // 
            this.lblNombreClienteLicencia.Location = new System.Drawing.Point(101, 87);
            this.lblNombreClienteLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblNombreClienteLicencia.Name = "lblNombreClienteLicencia";
            this.lblNombreClienteLicencia.Size = new System.Drawing.Size(107, 16);
            this.lblNombreClienteLicencia.TabIndex = 21;
            this.lblNombreClienteLicencia.Text = "Nombre del cliente";
            // 
            // lblTipoLicencia
            // 
            this.lblTipoLicencia.Location = new System.Drawing.Point(101, 140);
            this.lblTipoLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblTipoLicencia.Name = "lblTipoLicencia";
            this.lblTipoLicencia.Size = new System.Drawing.Size(25, 16);
            this.lblTipoLicencia.TabIndex = 21;
            this.lblTipoLicencia.Text = "Tipo";
            // 
            // lblEstadoLicencia
            // 
            this.lblEstadoLicencia.Location = new System.Drawing.Point(101, 44);
            this.lblEstadoLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblEstadoLicencia.Name = "lblEstadoLicencia";
            this.lblEstadoLicencia.Size = new System.Drawing.Size(38, 16);
            this.lblEstadoLicencia.TabIndex = 20;
            this.lblEstadoLicencia.Text = "Estado";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(7, 222);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(86, 16);
            this.labelControl7.TabIndex = 18;
            this.labelControl7.Text = "Días restantes:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(52, 195);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(40, 16);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Expira:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(27, 168);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(66, 16);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "Instalación:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(30, 114);
            this.labelControl10.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(66, 16);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "Licencia ID:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(22, 87);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(75, 16);
            this.labelControl9.TabIndex = 15;
            this.labelControl9.Text = "Licenciado a:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(64, 140);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(30, 16);
            this.labelControl3.TabIndex = 15;
            this.labelControl3.Text = "Tipo:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(50, 44);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(43, 16);
            this.labelControl2.TabIndex = 14;
            this.labelControl2.Text = "Estado:";
            // 
            // lblVersionApp
            // 
            this.lblVersionApp.Location = new System.Drawing.Point(175, 41);
            this.lblVersionApp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblVersionApp.Name = "lblVersionApp";
            this.lblVersionApp.Size = new System.Drawing.Size(43, 16);
            this.lblVersionApp.TabIndex = 19;
            this.lblVersionApp.Text = "Versión";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(13, 145);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.separatorControl1.Size = new System.Drawing.Size(433, 23);
            this.separatorControl1.TabIndex = 21;
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(13, 426);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.separatorControl2.Size = new System.Drawing.Size(433, 23);
            this.separatorControl2.TabIndex = 26;
            // 
            // btnActivarLicencia
            // 
            this.btnActivarLicencia.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnActivarLicencia.Appearance.Options.UseFont = true;
            this.btnActivarLicencia.ImageOptions.Image = global::QueryBuilder.Properties.Resources.key_verticalv;
            this.btnActivarLicencia.Location = new System.Drawing.Point(150, 452);
            this.btnActivarLicencia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnActivarLicencia.Name = "btnActivarLicencia";
            this.btnActivarLicencia.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnActivarLicencia.Size = new System.Drawing.Size(160, 50);
            this.btnActivarLicencia.TabIndex = 24;
            this.btnActivarLicencia.Text = "Activar licencia";
            this.btnActivarLicencia.Click += new System.EventHandler(this.btnActivarLicencia_Click);
            // 
            // pbLogoApp
            // 
            this.pbLogoApp.Image = global::QueryBuilder.Properties.Resources.QueryBuilder;
            this.pbLogoApp.Location = new System.Drawing.Point(29, 10);
            this.pbLogoApp.Name = "pbLogoApp";
            this.pbLogoApp.Size = new System.Drawing.Size(70, 71);
            this.pbLogoApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbLogoApp.TabIndex = 20;
            this.pbLogoApp.TabStop = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(58, 104);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(55, 16);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = "Contacto:";
            // 
            // lblEmailApp
            // 
            this.lblEmailApp.Location = new System.Drawing.Point(123, 103);
            this.lblEmailApp.Name = "lblEmailApp";
            this.lblEmailApp.Size = new System.Drawing.Size(174, 16);
            this.lblEmailApp.TabIndex = 27;
            this.lblEmailApp.Text = "ventasqb@evteno.com.mx";
            this.lblEmailApp.ToolTip = "Haga clic para contactar al área de licenciamiento.";
            this.lblEmailApp.Click += new System.EventHandler(this.lblEmailApp_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(82, 128);
            this.labelControl11.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(31, 16);
            this.labelControl11.TabIndex = 28;
            this.labelControl11.Text = "Web:";
            // 
            // hlWeb
            // 
            this.hlWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hlWeb.Location = new System.Drawing.Point(123, 127);
            this.hlWeb.Name = "hlWeb";
            this.hlWeb.Size = new System.Drawing.Size(145, 16);
            this.hlWeb.TabIndex = 29;
            this.hlWeb.Text = "www.evteno.com.mx";
            this.hlWeb.Click += new System.EventHandler(this.hlWeb_Click);
            // 
            // frmAcercaDeLicencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 516);
            this.Controls.Add(this.hlWeb);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.lblEmailApp);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.btnActivarLicencia);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.pbLogoApp);
            this.Controls.Add(this.lblVersionApp);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.lblEmpresaApp);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAcercaDeLicencia";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Acerca de Query Builder";
            this.Load += new System.EventHandler(this.frmAcercaDeLicencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoApp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
