using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace QueryBuilder.License
{
    /// <summary>
    /// The first computed id is cached in machine.id. Later hardware changes do not alter it while
    /// that file exists.
    /// </summary>
    public static class MachineProvider
    {
        /// <summary>
        /// Gera uma impressão digital única de hardware (Disco + Motherboard)
        /// </summary>
        public static string GetDataMachineId()
        {
            string diskId = GetDiskSerial();
            string boardId = GetMotherboardId();

            // Junta os dois identificadores em uma única string
            string combinedRawId = $"{diskId}{boardId}";

            // A failed WMI read yields "DISK_FAIL" or "BOARD_FAIL", not blank. This fallback runs
            // only when both serials read as blank.
            if (string.IsNullOrWhiteSpace(combinedRawId))
            {
                // Fallback mínimo para não quebrar o app - Pegando o nome da máquina do usuário
                combinedRawId = Environment.MachineName + Environment.UserName;
            }

            // Aplica Hash criptográfico e retorna a versão amigável
            return ConvertComputeSha256(combinedRawId);
        }
        /// <summary>
        /// Lê o número de série de fábrica do SSD/HD Principal
        /// </summary>
        private static string GetDiskSerial()
        {
            try
            {
                // Busca no motor WMI do Windows a classe Win32_PhysicalMedia
                using (var searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_PhysicalMedia"))
                {
                    // Returns the first object with a non-null SerialNumber. With several drives,
                    // the WMI enumeration order decides which one is used.
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object serial = queryObj["SerialNumber"];
                        if (serial != null)
                        {
                            return serial.ToString().Trim();
                        }
                    }
                }
            }
            catch
            {
                // Erro silencioso de leitura de WMI ignorado
            }
            return "DISK_FAIL";
        }
        /// <summary>
        /// Lê o número de série do Chipset/Motherboard
        /// </summary>
        private static string GetMotherboardId()
        {
            try
            {
                // Busca no motor WMI a classe Win32_BaseBoard
                using (var searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard"))
                {
                    foreach (ManagementObject queryObj in searcher.Get())
                    {
                        object serial = queryObj["SerialNumber"];
                        if (serial != null)
                        {
                            return serial.ToString().Trim();
                        }
                    }
                }
            }
            catch
            {
                // Erro silencioso de leitura de WMI ignorado
            }
            return "BOARD_FAIL";
        }
        // ==========================================================================
        //  Hash SHA-256 em hexadecimal maiúsculo
        // ==========================================================================
        private static string ConvertComputeSha256(string rawData)
        {
            using (SHA256 sha256Hash = SHA256.Create())
            {
                byte[] rawBytes = Encoding.UTF8.GetBytes(rawData);
                byte[] hashBytes = sha256Hash.ComputeHash(rawBytes);

                StringBuilder builder = new StringBuilder();
                foreach (byte hashByte in hashBytes)
                {
                    // 32 hash bytes become 64 uppercase hex characters.
                    builder.Append(hashByte.ToString("X2"));
                }
                return builder.ToString();
            }
        }

        private static readonly string FolderPath =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Contoso",
                "QueryBuilder");

        private static readonly string FilePath =
            Path.Combine(FolderPath, "machine.id");

        public static string GetOrCreateMachineId()
        {
            if (File.Exists(FilePath))
            {
                // Returned as stored, with no trim or format check. Evaluate compares it exactly
                // against the license's MachineId.
                return File.ReadAllText(FilePath);
            }

            if (!Directory.Exists(FolderPath))
            {
                Directory.CreateDirectory(FolderPath);
            }

            var machineId = GetDataMachineId();

            // Written before returning, so later calls reuse this value even if the hardware reads
            // would now differ.
            File.WriteAllText(FilePath, machineId);

            return machineId;
        }
    }
}
