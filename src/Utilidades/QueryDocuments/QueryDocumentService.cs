using System;
using System.IO;
using System.Xml.Linq;
using DevExpress.DataAccess.Sql;

namespace QueryBuilder.Utilidades.QueryDocuments
{
    /// <summary>
    /// Guarda y carga el diseño de una consulta visual (archivo .qb junto al .sql), para que al
    /// abrirla vuelva al diseñador en lugar de quedar como SQL.
    /// </summary>
    public static class QueryDocumentService
    {
        /// <summary>
        /// El archivo de diseño es el mismo archivo SQL con extensión .qb.
        /// </summary>
        public static string GetVisualQueryFileName(string sqlPath)
        {
            return Path.ChangeExtension(sqlPath, ".qb");
        }

        public static void Save(string path, SelectQuery query)
        {
            QuerySerializer.SaveToXml(query).Save(path);
        }

        /// <summary>
        /// Devuelve false con el motivo en error cuando el archivo no puede leerse o no contiene
        /// una consulta visual.
        /// </summary>
        public static bool TryLoad(string path, out SelectQuery query, out string error)
        {
            try
            {
                query = QuerySerializer.LoadFromXml(XElement.Load(path));
                error = null;
                return true;
            }
            catch (Exception ex)
            {
                query = null;
                error = $"No se pudo leer el diseño de la consulta: {ex.Message}";
                return false;
            }
        }
    }
}
