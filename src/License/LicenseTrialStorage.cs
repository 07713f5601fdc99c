using System;
using System.Globalization;
using System.IO;

namespace QueryBuilder.License
{
    /// <summary>
    /// Persistência da data de install (trial) em arquivo externo à DLL principal.
    /// 
    /// NOTA: Esse arquivo NÃO guarda dados da licença em si — apenas a InstallDate.
    /// A integridade é protegida por consistência cruzada com o license.dat
    /// (ver LicenseValidator.Evaluate).
    /// </summary>
    public static class LicenseTrialStorage
    {
        /// <summary>
        /// Pasta em LocalApplicationData (%LOCALAPPDATA%).
        /// </summary>
        private static readonly string FolderPath =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Contoso",
                "QueryBuilder");

        /// <summary>
        /// "install.dat" (não confunde com a licença real).
        /// </summary>
        private static readonly string FilePath =
            Path.Combine(FolderPath, "install.dat");

        /// <summary>
        /// Grava a InstallDate em UTC, sobrescrevendo o valor existente.
        /// 
        /// NOTA: A gravação do license.dat junto é responsabilidade de quem chama,
        /// não deste método — mantemos a responsabilidade única.
        /// </summary>
        public static void SaveInstallDate(DateTime date)
        {
            // Shares its folder with machine.id.
            if (!Directory.Exists(FolderPath))
                Directory.CreateDirectory(FolderPath);

            // "O" (round-trip) preserva precisão de até 7 casas decimais de segundo,
            // evitando que a data salva no install.dat difira da data salva no license.dat
            // por truncamento de precisão.
            DateTime universal = date.ToUniversalTime();
            // Overwrites the previous date. Evaluate rejects the license if this value drifts more
            // than 5 seconds from license.dat's InstallDate.
            File.WriteAllText(
                FilePath,
                universal.ToString("O"));
        }

        public static DateTime? LoadInstallDate()
        {
            if (!File.Exists(FilePath))
                return null;

            // Read errors are not caught and reach the caller; only unparsable text yields null.
            var text = File.ReadAllText(FilePath);

            // RoundtripKind preserva o "Z" do timestamp gravado em UTC.
            DateTime parsed;
            if (DateTime.TryParse(
                    text,
                    null,
                    DateTimeStyles.RoundtripKind,
                    out parsed))
            {
                // Text without an offset parses as Unspecified, and ToUniversalTime then treats it
                // as local time.
                return parsed.ToUniversalTime();
            }

            return null;
        }

        public static bool Exists()
        {
            return File.Exists(FilePath);
        }
    }
}
