/*
 * Enumerates the five export formats: Excel, PDF, CSV, JSON and XML.
 */
namespace QueryBuilder.Utilidades
{
    public enum FormatoExportacion
    {
        Excel,
        Pdf,
        Csv,
        Json,
        Xml
    }
}
