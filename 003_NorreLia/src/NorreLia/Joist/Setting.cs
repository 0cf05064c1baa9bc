/*
 * Holds the text symbols and number format used in labels. The diameter mark and the drawing style
 * name switch by product, and that product is read once, when the class is first used.
 */
using NorreLia.Application;
using NorreLia.Civil;

namespace NorreLia.Joist
{
    public static class Setting
    {
        public const string Fi = "Ø";
        public const string At = "@";
        public const string Dash = "-";
        public const string x = "x";

        public const string NumberFormat = "N2";

        private static readonly bool IsSpider = Valdanex.ProductName == Products.SPIDER;

        public static string Mad => IsSpider ? "Ø" : "~";
        public static string Style => IsSpider ? "SPID_STYLE" : "QUARELIX_STYLE";
    }
}
