/*
 * Wraps a single fill colour. An unset value is Color.Empty, the struct's default.
 */
using System.Drawing;

namespace NorreLia.UserInterface.Report
{
    public class FillProperties
    {
        private Color _color;

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }
}
