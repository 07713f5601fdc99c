/*
 * Persists a ConexionConfig to a per-user file under the application-data folder and reads it
 * back. Saving builds an anonymous object from the settings, serializes it to indented JSON,
 * passes it through Encriptador.Encriptar and overwrites the file. Loading reverses those steps
 * with Encriptador.Desencriptar. Both public methods wrap any failure in a new Exception that
 * keeps the original as its inner exception.
 */
using System;
using System.IO;

using Newtonsoft.Json;

using QueryBuilder.Utilidades;

namespace QueryBuilder.Configuracion
{
    public class ConfigArchivo
    {
        /// <summary>
        /// Resolved once, when the class is first used, so the folder is created at that point even
        /// if nothing is ever saved.
        /// </summary>
        private static readonly string RutaArchivo = ObtenerRutaArchivo();

        private static string ObtenerRutaArchivo()
        {
            string carpeta = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "RC", "QueryBuilder");

            if (!Directory.Exists(carpeta))
            {
                Directory.CreateDirectory(carpeta);
            }

            return Path.Combine(carpeta, "configuracionServer.json");
        }

        public static void GuardarConfiguracion(ConexionConfig config)
        {
            try
            {
                SerializarYCifrar(config);
            }
            catch (Exception ex)
            {
                throw new Exception("Error al guardar la configuración: " + ex.Message, ex);
            }
        }

        private static void SerializarYCifrar(ConexionConfig config)
        {
            // TipoBDMS is written as the string from TipoBDMSToString, and loading maps it back
            // with StringToTipoBDMS, so the two conversions must stay inverse.
            string json = JsonConvert.SerializeObject(new
            {
                TipoBDMS = ConexionConfig.TipoBDMSToString(config.TipoBDMS),
                config.Servidor,
                config.Usuario,
                config.Contraseña,
                config.BaseDeDatos,
                config.Puerto,
                config.Idioma
            }, Formatting.Indented);
            string jsonCifrado = Encriptador.Encriptar(json);
            File.WriteAllText(RutaArchivo, jsonCifrado);
        }

        public static ConexionConfig CargarConfiguracion()
        {
            // A missing file gives null instead of an exception, and so does an empty or
            // whitespace-only file below, so callers must handle null.
            if (!File.Exists(RutaArchivo))
            {
                return null;
            }

            try
            {
                string jsonCifrado = File.ReadAllText(RutaArchivo);
                if (string.IsNullOrWhiteSpace(jsonCifrado))
                {
                    return null;
                }

                string jsonDescifrado = Encriptador.Desencriptar(jsonCifrado);
                dynamic obj = JsonConvert.DeserializeObject(jsonDescifrado);
                // If the JSON has no Idioma value, the string cast gives null and es-MX is used
                // instead.
                return new ConexionConfig
                {
                    TipoBDMS = ConexionConfig.StringToTipoBDMS(obj.TipoBDMS.ToString()),
                    Servidor = obj.Servidor,
                    Usuario = obj.Usuario,
                    Contraseña = obj.Contraseña,
                    BaseDeDatos = obj.BaseDeDatos,
                    Puerto = obj.Puerto,
                    Idioma = (string)obj.Idioma ?? "es-MX"
                };
            }
            catch (Exception ex)
            {
                throw new Exception("Error al cargar el archivo de configuración: " + ex.Message, ex);
            }
        }
    }
}
