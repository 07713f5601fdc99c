using DevExpress.XtraBars;

namespace QueryBuilder.Utilidades
{
    /// <summary>
    /// Textos de ayuda de los botones de la cinta.
    /// </summary>
    public static class RibbonTooltipsMessages
    {
        public static void Set(BarItem item, string mensaje)
        {
            item.Hint = mensaje;
        }
    }
}
