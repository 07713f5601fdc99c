/*
 * Turns a license validation result into what the UI shows: a Spanish message, a message-box icon,
 * and a yes/no on whether the program may run. Each method is a plain switch over LicenseStatus
 * and keeps no state. LicenseService uses IsValid to decide when to record a successful run.
 */
using System.Windows.Forms;
using QueryBuilder.Licensing.Validation;

namespace QueryBuilder.License
{
    public static class LicenseManagerStatus
    {
        /// <summary>
        /// Only the TrialValid text reads anything beyond Status, interpolating DaysRemaining; a
        /// status without a case falls to the generic default text.
        /// </summary>
        public static string GetMessageLicense(LicenseValidationResult result)
        {
            switch (result.Status)
            {
                case LicenseStatus.Valid:
                    return "Tu producto está activado correctamente.";

                case LicenseStatus.TrialValid:
                    return $"Estás usando la versión de prueba.\n" +
                           $"Te quedan {result.DaysRemaining} días disponibles.";

                case LicenseStatus.TrialExpired:
                    return "Tu periodo de prueba ha finalizado.\n" +
                           "Activa una licencia para continuar usando el sistema.";

                case LicenseStatus.LicenseExpired:
                    return "Tu licencia ha expirado.\n" +
                           "Renueva tu licencia para continuar usando el sistema.";

                case LicenseStatus.MachineMismatch:
                    return "Esta licencia no corresponde a este equipo.\n" +
                           "Verifica que estés usando la clave correcta.";

                case LicenseStatus.InvalidLicense:
                    return "No se encontró una licencia válida.\n" +
                           "Por favor verifica tu clave o actívala nuevamente.";

                // Clock tampering shows the same text as an invalid license, so the message alone
                // does not tell the two apart.
                case LicenseStatus.SystemClockTampered:
                    return "No se encontró una licencia válida.\n" +
                           "Por favor verifica tu clave o actívala nuevamente.";

                case LicenseStatus.ActivationRequired:
                    return "El producto no está activado.\n" +
                           "Ingresa tu clave de licencia para continuar.";

                case LicenseStatus.ServerUnavailable:
                    return "No fue posible conectar con el servidor de licencias.\n" +
                           "Inténtalo más tarde.";

                default:
                    return "No se pudo validar la licencia.";
            }
        }

        /// <summary>
        /// InvalidLicense, ServerUnavailable and any other status without a case reach the default
        /// and get the error icon, the same as the three listed error statuses.
        /// </summary>
        public static MessageBoxIcon GetIcon(LicenseStatus status)
        {
            switch (status)
            {
                case LicenseStatus.Valid:
                case LicenseStatus.TrialValid:
                    return MessageBoxIcon.Information;

                case LicenseStatus.TrialExpired:
                case LicenseStatus.LicenseExpired:
                    return MessageBoxIcon.Warning;

                case LicenseStatus.MachineMismatch:
                case LicenseStatus.SystemClockTampered:
                case LicenseStatus.ActivationRequired:
                    return MessageBoxIcon.Error;

                default:
                    return MessageBoxIcon.Error;
            }
        }

        /// <summary>
        /// Only a full license or a running trial counts as usable; expired, mismatched and every
        /// other status return false.
        /// </summary>
        public static bool IsValid(LicenseStatus status)
        {
            return status == LicenseStatus.Valid ||
                   status == LicenseStatus.TrialValid;
        }
    }
}
