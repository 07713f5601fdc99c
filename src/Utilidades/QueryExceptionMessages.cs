using System;

namespace QueryBuilder.Utilidades
{
    /// <summary>
    /// Mensajes breves para el usuario cuando una consulta falla.
    /// </summary>
    public static class QueryExceptionMessages
    {
        /// <summary>
        /// A timeout anywhere in the chain gets its own text; any other error shows the innermost
        /// exception's message, which is the one the database driver wrote.
        /// </summary>
        public static string GetMessage(Exception ex)
        {
            if (ex == null)
                return "Ocurrió un error desconocido al ejecutar la consulta.";

            Exception interna = ex;

            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e is TimeoutException || e.Message.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) >= 0)
                    return "La consulta excedió el tiempo de espera. Intente con filtros más específicos o vuelva a intentarlo más tarde.";

                interna = e;
            }

            return "Error al ejecutar la consulta: " + interna.Message;
        }
    }
}
