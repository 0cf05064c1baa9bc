using System.Drawing;

namespace NorreLia.UserInterface.myDiagram
{
    /// <summary>
    /// The scale ticks drawn along the diagram's axes.
    /// </summary>
    public class Ruler
    {
        private bool _show = true;
        public bool Show
        {
            get { return _show; }
            set { _show = value; }
        }

        private Color _color = Color.DarkGray;
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }
}
