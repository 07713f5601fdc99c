/*
 * Manages the local license lifecycle: it loads the stored license or builds a 30-day trial,
 * checks it through LicenseValidator, and installs offline activation keys. Trial install dates
 * are kept in a separate store as well as in the license, so a rebuilt trial keeps its original
 * start. Times are taken in UTC and cut to whole seconds before being stored. Validate calls
 * GetOrCreateLicense, so validating can itself create and save a trial.
 */
using System;
using System.Windows.Forms;

namespace QueryBuilder.License
{
    public class LicenseService
    {
        /// <summary>
        /// When no license loads, the trial is rebuilt from the separately stored install date if
        /// one exists, so the expiry stays 30 days after the first install instead of restarting;
        /// only a first run records a new install date.
        /// </summary>
        public LicenseInfo GetOrCreateLicense()
        {
            var license = LicenseStorage.LoadLicense();

            if (license == null)
            {
                var installDate = LicenseTrialStorage.LoadInstallDate();

                if (installDate == null)
                {
                    license = CreateTrial();
                    LicenseTrialStorage.SaveInstallDate(license.InstallDate);
                }
                else
                {
                    license = CreateTrial(installDate.Value);
                }

                LicenseStorage.SaveLicense(license); // 🔥 SIEMPRE guarda licencia
            }

            return license;
        }
        public LicenseValidationResult Validate()
        {
            // Ticks modulo TicksPerSecond is the sub-second remainder, so subtracting it
            // truncates; 10:15:30.742 becomes 10:15:30.
            var now = DateTime.UtcNow;

            // 🔥 normalizar a segundos completos
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));

            bool licenseFileExists = LicenseStorage.Exists();
            bool licenseReadable = LicenseStorage.IsLicenseReadable();

            // An existing but unreadable file is reported here instead of reaching
            // GetOrCreateLicense, which saves a fresh trial whenever LoadLicense returns null.
            if (licenseFileExists && !licenseReadable)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            var license = GetOrCreateLicense();

            if (license == null)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            var result = LicenseValidator.Evaluate(license);

            // LastRunDate is written back only after a usable result, so a failed check leaves the
            // stored file untouched.
            if (LicenseManagerStatus.IsValid(result.Status))
            {
                license.LastRunDate = now;
                LicenseStorage.SaveLicense(license);
            }
            return result;
        }
        private LicenseInfo CreateTrial(DateTime? installDate = null)
        {
            var machineId = MachineProvider.GetOrCreateMachineId();

            var now = DateTime.UtcNow;

            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));

            // A passed install date is converted to UTC and truncated like now; for example
            // 10:15:30.6 becomes 10:15:30, and the trial expires 30 days later at 10:15:30.
            var normalizedInstallDate = (installDate ?? now).ToUniversalTime();

            normalizedInstallDate = normalizedInstallDate.AddTicks(
                -(normalizedInstallDate.Ticks % TimeSpan.TicksPerSecond));

            return new LicenseInfo
            {
                LicenseType = LicenseInfo.Trial,

                MachineId = machineId,

                InstallDate = normalizedInstallDate,
                ExpirationDate = normalizedInstallDate.AddDays(30),

                LastRunDate = now,
                LastOnlineValidation = now
            };
        }
        public LicenseValidationResult ActivateOffline(string licenseKey)
        {
            var machineId = MachineProvider.GetOrCreateMachineId();

            // 🔥 PRIMERO decodificar (porque aquí vienen los datos)
            var decoded = LicenseValidator.DecodeAndValidateKey(licenseKey);

            if (decoded == null)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            // 🔥 AHORA SÍ: validar máquina
            if (decoded.MachineId != machineId)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.MachineMismatch
                };
            }

            // 🔥 VALIDAR TIPO
            if (decoded.LicenseType != LicenseInfo.Annual)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            // 🔥 PROTEGER DOWNGRADE
            var current = LicenseStorage.LoadLicense();

            // When an annual license is already stored, a key whose expiry is equal or earlier is
            // refused, so entering the same key again also fails.
            if (current != null &&
                current.LicenseType == LicenseInfo.Annual &&
                decoded.ExpirationDate <= current.ExpirationDate)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            // 🔥 REEMPLAZAR el InstallDate de la clave por el real del trial.
            var installDateFromTrial = LicenseTrialStorage.LoadInstallDate();
            var normalizedNow = DateTime.UtcNow;
            normalizedNow = normalizedNow.AddTicks(-(normalizedNow.Ticks % TimeSpan.TicksPerSecond));

            // Install date priority: the trial store, then the current license, then the
            // activation moment.
            if (installDateFromTrial != null)
            {
                decoded.InstallDate = installDateFromTrial.Value;
            }
            else if (current != null)
            {
                decoded.InstallDate = current.InstallDate;
            }
            else
            {
                decoded.InstallDate = normalizedNow;
            }

            // Marcamos ambos timestamps con el reloj local al momento de activar.
            decoded.LastRunDate = normalizedNow;
            decoded.LastOnlineValidation = normalizedNow;

            // A non-blank existing LicenseId replaces the one that came in the key.
            if (current != null && !string.IsNullOrWhiteSpace(current.LicenseId))
            {
                decoded.LicenseId = current.LicenseId;
            }

            // Validar la licencia decodificada antes de guardar.
            var validation = LicenseValidator.Evaluate(decoded);
            // Anything other than Valid, including TrialValid, is returned without saving.
            if (validation.Status != LicenseStatus.Valid)
            {
                return validation;
            }

            LicenseStorage.SaveLicense(decoded);

            // DaysRemaining rounds partial days up and never goes below zero; 29.2 days left
            // reports 30, and an expiry already past reports 0.
            return new LicenseValidationResult
            {
                Status = LicenseStatus.Valid,
                ExpirationDate = decoded.ExpirationDate,
                DaysRemaining = Math.Max(0,
                    (int)Math.Ceiling((decoded.ExpirationDate - normalizedNow).TotalDays))
            };
        }

        // ---- Detección de sesión remota ----
        public static class EnvironmentDetector
        {
            public static bool IsRemoteSession()
            {
                return SystemInformation.TerminalServerSession;
            }
        }
    }
}
