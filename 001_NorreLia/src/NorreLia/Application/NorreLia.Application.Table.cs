/*
 * Holds the colors for drawing a table's border, columns, rows, title, header and text, each a
 * public field preset to a fixed color.
 */
using System.Drawing;

namespace NorreLia.Application
{
    public class TableColors
    {
        /// <summary>
        /// Set once by the internal constructor.
        /// </summary>
        private readonly TableDefault defaults;
        public Color Border = Color.Magenta;
        public Color Columns = Color.Yellow;
        public Color Rows = Color.Cyan;
        public Color Title = Color.Cyan;
        public Color Header = Color.Green;
        public Color Text = Color.Green;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TableColors(TableDefault refrence) {
            defaults = refrence;
        }
    }
}
