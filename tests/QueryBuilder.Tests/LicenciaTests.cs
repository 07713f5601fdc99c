/*
 * Runs the licence rules against real files: a first validation starts a 30-day trial and later
 * ones keep its install date, hand-built LicenseInfo records map to their statuses, and a
 * malformed offline key is refused without writing a licence file.
 */
using System;
using System.IO;
using QueryBuilder.License;
using Xunit;

namespace QueryBuilder.Tests
{
    /// <summary>
    /// Trial and licence rules. The files live under the test run's HOME; each test deletes the
    /// ones it needs absent, so the order of the tests does not matter.
    /// </summary>
    public class LicenciaTests
    {
        /// <summary>
        /// The licence lives under roaming ApplicationData and the install record under
        /// LocalApplicationData, so clearing the trial needs both deleted.
        /// </summary>
        private static readonly string Licencia = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso", "QueryBuilder", "license.dat");
        private static readonly string Instalacion = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Contoso", "QueryBuilder", "install.dat");

        private static void BorrarArchivos()
        {
            File.Delete(Licencia);
            File.Delete(Instalacion);
        }

        [Fact]
        public void Validate_PrimeraVez_CreaPruebaDe30DiasYLaSegundaConservaLaFecha()
        {
            BorrarArchivos();

            var primera = new LicenseService().Validate();
            var fechaInstalacion = LicenseTrialStorage.LoadInstallDate();
            var segunda = new LicenseService().Validate();

            Assert.Equal(LicenseStatus.TrialValid, primera.Status);
            Assert.Equal(30, primera.DaysRemaining);
            Assert.NotNull(fechaInstalacion);
            Assert.Equal(LicenseStatus.TrialValid, segunda.Status);
            Assert.Equal(fechaInstalacion, LicenseTrialStorage.LoadInstallDate());
            // The install date is stored in both files and must match after the second run.
            Assert.Equal(fechaInstalacion, LicenseStorage.LoadLicense().InstallDate);
        }

        [Theory]
        [InlineData(LicenseInfo.Trial, false, -1, 29, LicenseStatus.MachineMismatch)]
        [InlineData(LicenseInfo.Trial, true, 1, 31, LicenseStatus.SystemClockTampered)]
        [InlineData(LicenseInfo.Trial, true, -40, -10, LicenseStatus.TrialExpired)]
        [InlineData(LicenseInfo.Annual, true, -400, -35, LicenseStatus.LicenseExpired)]
        public void Evaluate_LicenciaConstruida_DaElEstadoEsperado(string tipo, bool esteEquipo, int diasInstalacion, int diasExpiracion, LicenseStatus esperado)
        {
            BorrarArchivos();
            // Each row offsets dates from now: -1/29 is in range but on another machine, 1/31 puts
            // installation a day ahead of the clock, -40/-10 is a trial ended ten days ago, and
            // -400/-35 an annual licence expired 35 days ago.
            var ahora = DateTime.UtcNow;
            var licencia = new LicenseInfo
            {
                LicenseType = tipo,
                MachineId = esteEquipo ? MachineProvider.GetOrCreateMachineId() : "OTRO-EQUIPO",
                InstallDate = ahora.AddDays(diasInstalacion),
                ExpirationDate = ahora.AddDays(diasExpiracion),
                LastRunDate = ahora.AddDays(Math.Min(0, diasInstalacion))
            };

            Assert.Equal(esperado, LicenseValidator.Evaluate(licencia).Status);
        }

        [Fact]
        public void ActivateOffline_ClaveSinDosPartes_LaRechazaSinGuardar()
        {
            BorrarArchivos();

            // The key has no period, and the check fails before anything is saved.
            var resultado = new LicenseService().ActivateOffline("CLAVE-INVENTADA-SIN-PUNTOS");

            Assert.Equal(LicenseStatus.InvalidLicense, resultado.Status);
            Assert.False(File.Exists(Licencia));
        }
    }
}
