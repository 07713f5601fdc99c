using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QueryBuilder.Configuracion;
using QueryBuilder.Formularios;
using QueryBuilder.License;
using QueryBuilder.Security;

namespace QueryBuilder
{
    internal static class Program
    {
        /// <summary>
        /// Punto de entrada: valida el entorno y la licencia, aplica el idioma guardado y abre la
        /// ventana principal.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!AppSecurity.ValidateExecutionEnvironment(out string mensaje))
            {
                XtraMessageBox.Show(mensaje, "Query Builder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var licencia = new LicenseService().Validate();
            if (!LicenseManagerStatus.IsValid(licencia.Status))
            {
                XtraMessageBox.Show(
                    LicenseManagerStatus.GetMessageLicense(licencia),
                    "Query Builder",
                    MessageBoxButtons.OK,
                    LicenseManagerStatus.GetIcon(licencia.Status));

                // El usuario puede activar una licencia antes de que se cierre la aplicación.
                using (var frmLicencia = new frmAcercaDeLicencia())
                {
                    frmLicencia.ShowDialog();
                }

                if (!LicenseManagerStatus.IsValid(new LicenseService().Validate().Status))
                {
                    return;
                }
            }

            AplicarIdioma();

            Application.Run(new MDIPrincipal());
        }

        /// <summary>
        /// Usa el idioma guardado en la configuración; un archivo ilegible lo reporta MDIPrincipal al
        /// cargar, por eso aquí se ignora.
        /// </summary>
        private static void AplicarIdioma()
        {
            try
            {
                var idioma = ConfigArchivo.CargarConfiguracion()?.Idioma;
                if (ConexionConfig.IdiomaSoportado(idioma))
                {
                    var cultura = new CultureInfo(idioma);
                    Thread.CurrentThread.CurrentCulture = cultura;
                    Thread.CurrentThread.CurrentUICulture = cultura;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
