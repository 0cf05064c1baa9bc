using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorreLia.UserInterface.myDiagram
{
    /// <summary>
    /// A labelled vertical mark of the diagram at the station X (an axis, for one).
    /// </summary>
    public class SpecialX
    {
        private readonly string _label;

        public SpecialX(string label)
        {
            _label = label;
        }

        public string Label
        {
            get { return _label; }
        }

        private double _x;
        public double X
        {
            get { return _x; }
            set { _x = value; }
        }

        private Color _color = Color.Gray;
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        private DashStyle _lineType = DashStyle.Dash;
        public DashStyle LineType
        {
            get { return _lineType; }
            set { _lineType = value; }
        }
    }
}
