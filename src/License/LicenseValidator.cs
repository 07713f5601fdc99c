/*
 * Turns a license key into a LicenseInfo and then judges that license. DecodeAndValidateKey
 * expects "payload.signature", asks LicenseSecurityRSA to verify the signature before anything is
 * decoded, then parses the payload JSON and drops licenses with no MachineId or expiry. Evaluate
 * runs a fixed sequence of checks and returns at the first failure: machine id, clock rollback
 * against InstallDate and LastRunDate, agreement with install.dat, period sanity, then expiry.
 * DaysRemaining and ExpirationDate are filled in only when every check passes.
 */
using QueryBuilder.Licensing.Validation;
using System;
using System.Text;
using System.Text.Json;

namespace QueryBuilder.License
{
    public static class LicenseValidator
    {
        // =====================================================================================
        // DECODIFICA E VALIDA A CHAVE RECEBIDA (ASSINATURA DIGITAL RSA)
        // =====================================================================================
        public static LicenseInfo DecodeAndValidateKey(string licenseKey)
        {
            // A null key makes Split throw. That case, bad Base64 and JSON errors all land in the
            // catch and return null.
            try
            {
                var parts = licenseKey.Split('.');

                // The key needs exactly one dot: "a.b.c" splits into 3 parts and a key with no dot
                // into 1, and both are rejected.
                if (parts.Length != 2)
                    return null;

                string b64Payload = parts[0];
                string b64Signature = parts[1];

                // =================================================================
                // FASE 1: VERIFICAÇÃO DE ASSINATURA DIGITAL RSA
                // =================================================================
                if (!LicenseSecurityRSA.VerifySignature(b64Payload, b64Signature))
                {
                    // Assinatura inválida, corrompida ou forjada
                    return null;
                }

                // =================================================================
                // FASE 2: DECODIFICAÇÃO DO PAYLOAD JSON EM BASE64
                // =================================================================
                var payloadBytes = Convert.FromBase64String(b64Payload);
                // Decoding happens only after verification, so the JSON parsed is exactly the
                // signed payload text.
                var json = Encoding.UTF8.GetString(payloadBytes);

                var license = JsonSerializer.Deserialize<LicenseInfo>(json);

                if (license == null)
                    return null;

                // Validações Mínimas de Segurança
                if (string.IsNullOrEmpty(license.MachineId))
                    return null;

                // Only the expiry is required here. InstallDate is not checked, unlike in
                // LicenseStorage.IsLicenseReadable.
                if (license.ExpirationDate == default)
                    return null;

                return license;
            }
            catch
            {
                // Qualquer erro de conversão, tamanho de caracteres ou assinatura inválida retorna nulo seguro
                return null;
            }
        }
        public static LicenseValidationResult Evaluate(LicenseInfo license)
        {
            // Trunca o horário atual para segundos inteiros
            DateTime now = DateTime.UtcNow;
            // Removing the ticks beyond whole seconds drops the fraction: 12:00:00.7 becomes
            // 12:00:00, and the Utc kind is kept. DateTime comparisons below use ticks and ignore
            // Kind, so they assume the license dates are UTC.
            now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));

            // A null license, such as a failed decode, is reported as InvalidLicense before the
            // machine file is touched.
            if (license == null)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            //
            // VALIDA MÁQUINA
            //

            var machineId =
                MachineProvider.GetOrCreateMachineId();

            // The match is exact and case-sensitive. Once machine.id exists, GetOrCreateMachineId
            // returns its text as stored, without recomputing it.
            if (license.MachineId != machineId)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.MachineMismatch
                };
            }

            //
            // VALIDA RELÓGIO
            //

            if (now < license.InstallDate)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.SystemClockTampered
                };
            }

            // A LastRunDate later than the current time means the clock is now behind a recorded
            // run, which is reported the same way as a clock before InstallDate.
            if (license.LastRunDate > now)
            {
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.SystemClockTampered
                };
            }

            // Verifica se o install.dat existe e se há descompasso com a data do license.dat
            var trialInstall = LicenseTrialStorage.LoadInstallDate();
            // With no install.dat, LoadInstallDate returns null and the cross-check is skipped, so
            // the license passes this step.
            if (trialInstall != null)
            {
                // Both sides are converted to UTC so that a Local or Unspecified value does not
                // shift the difference by the UTC offset.
                var trialUtc = trialInstall.Value.ToUniversalTime();
                var licenseUtc = license.InstallDate.ToUniversalTime();

                // TOLERÂNCIA: 5 segundos para cobrir variação entre os dois storages
                // (license.dat e install.dat) e arredondamentos na serialização.
                if (Math.Abs((trialUtc - licenseUtc).TotalSeconds) > 5)
                {
                    // The dates must agree within 5 seconds: 5.0 passes, 6 fails as
                    // InvalidLicense.
                    return new LicenseValidationResult
                    {
                        Status = LicenseStatus.InvalidLicense
                    };
                }
            }

            //
            // VALIDA PERÍODO
            //

            if (license.ExpirationDate < license.InstallDate)
            {
                // An expiry before the install date can never be a valid period.
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.InvalidLicense
                };
            }

            //
            // VALIDA EXPIRAÇÃO
            //

            if (now > license.ExpirationDate)
            {
                // The test is strict, so a time equal to ExpirationDate still counts as valid.
                // Only the exact, case-sensitive "Trial" gives TrialExpired, and any other type,
                // including null, gives LicenseExpired.
                return new LicenseValidationResult
                {
                    Status = license.LicenseType == "Trial" ? LicenseStatus.TrialExpired : LicenseStatus.LicenseExpired
                };
            }

            //
            // CÁLCULO DE DIAS
            //

            int daysRemaining =
                Math.Max(
                    0,
                    (int)Math.Ceiling(
                        (license.ExpirationDate - now).TotalDays));

            //
            // TRIAL
            //

            if (license.LicenseType == "Trial")
            {
                // Remaining days round up: 2.1 days left reports 3, and even an hour left reports
                // 1. Zero occurs only when the time equals ExpirationDate exactly, because later
                // times already returned as expired.
                return new LicenseValidationResult
                {
                    Status = LicenseStatus.TrialValid,
                    DaysRemaining = daysRemaining,
                    ExpirationDate = license.ExpirationDate
                };
            }

            //
            // STATUS NORMAL
            //

            return new LicenseValidationResult
            {
                Status = LicenseStatus.Valid,
                DaysRemaining = daysRemaining,
                ExpirationDate = license.ExpirationDate
            };
        }
    }
}
