using System;
using System.Windows.Forms;

namespace QueryBuilder.Security
{
    public static class AppSecurity
    {
        // Verifica si la aplicación se está ejecutando desde una ruta de red (UNC)
        public static bool IsRunningFromNetwork()
        {
            try
            {
                Uri uri = new Uri(Application.ExecutablePath);
                return uri.IsUnc;
            }
            catch
            {
                // If the path cannot be parsed it is treated as local, so the check does not block
                // startup.
                return false;
            }
        }

        // Valida el entorno de ejecución y devuelve un mensaje si no es válido
        public static bool ValidateExecutionEnvironment(out string message)
        {
            // Returns false with a user message in Spanish; message is null only when the
            // environment passes.
            if (IsRunningFromNetwork())
            {
                message = "La aplicación no puede ejecutarse desde una ubicación de red.";
                return false;
            }

            message = null;
            return true;
        }
    }
}
