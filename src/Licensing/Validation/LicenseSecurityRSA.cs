/*
 * Checks an RSA signature over the UTF-8 bytes of a string, using SHA-256 with PKCS#1 v1.5 padding
 * and a public key read as XML from Keys/public.key under the application folder on every call.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace QueryBuilder.Licensing.Validation
{
    public static class LicenseSecurityRSA
    {
        public static bool VerifySignature(string data, string signatureBase64)
        {
            try
            {
                byte[] dataBytes = Encoding.UTF8.GetBytes(data);
                byte[] signatureBytes = Convert.FromBase64String(signatureBase64);

                string publicKey = File.ReadAllText(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Keys", "public.key"));

                using (RSA rsa = RSA.Create())
                {
                    rsa.FromXmlString(publicKey);

                    return rsa.VerifyData(
                        dataBytes,
                        signatureBytes,
                        HashAlgorithmName.SHA256,
                        RSASignaturePadding.Pkcs1);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as bad Base64, a missing key file or bad key XML, shows a
                // message box and counts as an invalid signature.
                XtraMessageBox.Show(ex.Message, "Error al validar la firma");
                return false;
            }
        }
    }
}
