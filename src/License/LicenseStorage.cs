/*
 * Stores a LicenseInfo in license.dat under the roaming ApplicationData folder as AES-encrypted
 * JSON written as Base64 text. SaveLicense serializes, encrypts and writes the file, and
 * LoadLicense and IsLicenseReadable read it back through Decrypt. Encrypt and Decrypt use the same
 * Key and IV fields, so each can read what the other writes. Reads never throw: a missing or
 * unreadable file comes back as null or false.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace QueryBuilder.License
{
    public static class LicenseStorage
    {
        private static readonly string FolderPath =
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Contoso",
                "QueryBuilder");

        private static readonly string FilePath =
            Path.Combine(FolderPath, "license.dat");

        /// <summary>
        /// AES accepts only 16, 24 or 32 byte keys, so if this string's UTF-8 length changes, the
        /// Key setter throws in both Encrypt and Decrypt.
        /// </summary>
        private static readonly byte[] Key =
            Encoding.UTF8.GetBytes("YOUR-32-BYTE-AES-KEY-PLACEHOLDER");

        /// <summary>
        /// The IV must be exactly one 16-byte AES block, and this same IV is reused for every save
        /// and load.
        /// </summary>
        private static readonly byte[] IV =
            Encoding.UTF8.GetBytes("YOUR-16-BYTE-IV!");

        public static void SaveLicense(LicenseInfo license)
        {
            if (!Directory.Exists(FolderPath))
                Directory.CreateDirectory(FolderPath);

            var json = JsonSerializer.Serialize(license);

            var encrypted = Encrypt(json);

            // Any earlier license is overwritten. The content is Base64, so writing it as text
            // keeps every byte.
            File.WriteAllText(FilePath, encrypted);
        }

        public static LicenseInfo LoadLicense()
        {
            if (!File.Exists(FilePath))
                return null;

            // Any failure comes back as null, the same result as a missing file: a read error, bad
            // Base64, a padding error from data encrypted under another key, or malformed JSON.
            // Exists is the only way to tell corrupt from absent.
            try
            {
                var encrypted = File.ReadAllText(FilePath);

                var json = Decrypt(encrypted);

                return JsonSerializer.Deserialize<LicenseInfo>(json);
            }
            catch
            {
                return null;
            }
        }

        private static string Encrypt(string plainText)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = IV;

                // Aes.Create defaults to CBC with PKCS7 padding, so a 40-byte JSON becomes 48
                // cipher bytes and 64 Base64 characters.
                var encryptor = aes.CreateEncryptor();

                var plainBytes = Encoding.UTF8.GetBytes(plainText);

                var cipherBytes = encryptor.TransformFinalBlock(
                    plainBytes,
                    0,
                    plainBytes.Length);

                return Convert.ToBase64String(cipherBytes);
            }
        }

        private static string Decrypt(string cipherText)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Key;
                aes.IV = IV;

                var decryptor = aes.CreateDecryptor();

                var cipherBytes = Convert.FromBase64String(cipherText);

                // If the data was changed or encrypted under another key, the padding check
                // usually throws here, and each caller's catch turns that into null or false.
                var plainBytes = decryptor.TransformFinalBlock(
                     cipherBytes,
                     0,
                     cipherBytes.Length);

                return Encoding.UTF8.GetString(plainBytes);
            }
        }
        /// <summary>
        /// This follows the same decrypt path as LoadLicense but is stricter: blank file text,
        /// blank JSON, a missing MachineId or an unset date all give false, where LoadLicense might
        /// still return an object.
        /// </summary>
        public static bool IsLicenseReadable()
        {
            if (!File.Exists(FilePath))
                return false;

            try
            {
                var encrypted = File.ReadAllText(FilePath);

                if (string.IsNullOrWhiteSpace(encrypted))
                    return false;

                var json = Decrypt(encrypted);

                if (string.IsNullOrWhiteSpace(json))
                    return false;

                var license = JsonSerializer.Deserialize<LicenseInfo>(json);

                if (license == null)
                    return false;

                if (string.IsNullOrWhiteSpace(license.MachineId))
                    return false;

                // A date equal to its type's default is what remains when the JSON never supplied
                // it.
                if (license.InstallDate == default)
                    return false;

                if (license.ExpirationDate == default)
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// This checks only that the file is present, not that it decrypts.
        /// </summary>
        public static bool Exists()
        {
            return File.Exists(FilePath);
        }
    }
}
