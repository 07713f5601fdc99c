using System;
using System.Security.Cryptography;
using System.Text;

namespace QueryBuilder.Utilidades
{
    /// <summary>
    /// Cifra el texto de la configuración del servidor con AES y lo guarda en Base64, para que la
    /// contraseña nunca llegue en claro al disco; Desencriptar devuelve el texto original.
    /// </summary>
    public static class Encriptador
    {
        // 32 bytes (AES-256) y 16 bytes de vector inicial.
        private static readonly byte[] Clave = Encoding.UTF8.GetBytes("QB-CONFIGURACION-SERVIDOR-AES256");
        private static readonly byte[] VectorInicial = Encoding.UTF8.GetBytes("QB-CONFIG-IV-016");

        public static string Encriptar(string texto)
        {
            using (var aes = Aes.Create())
            using (var cifrador = aes.CreateEncryptor(Clave, VectorInicial))
            {
                var bytes = Encoding.UTF8.GetBytes(texto);
                return Convert.ToBase64String(cifrador.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        /// <summary>
        /// Un texto que no es Base64 o no fue cifrado con esta clave lanza una excepción.
        /// </summary>
        public static string Desencriptar(string textoCifrado)
        {
            using (var aes = Aes.Create())
            using (var descifrador = aes.CreateDecryptor(Clave, VectorInicial))
            {
                var bytes = Convert.FromBase64String(textoCifrado);
                return Encoding.UTF8.GetString(descifrador.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
