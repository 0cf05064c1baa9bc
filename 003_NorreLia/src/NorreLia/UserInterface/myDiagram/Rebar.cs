using System.Drawing;
using System.Drawing.Drawing2D;

namespace NorreLia.UserInterface.myDiagram
{
    /// <summary>
    /// A bar drawn on the diagram as a horizontal line at the height of its area, from StartX to
    /// EndX, with its label over the middle.
    /// </summary>
    public class Rebar
    {
        private string _label;
        public string Label
        {
            get { return _label; }
            set { _label = value; }
        }

        private double _barArea;
        public double BarArea
        {
            get { return _barArea; }
            set { _barArea = value; }
        }

        private double _startX;
        public double StartX
        {
            get { return _startX; }
            set { _startX = value; }
        }

        private double _endX;
        public double EndX
        {
            get { return _endX; }
            set { _endX = value; }
        }

        private Color _color = Color.Black;
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        private float _lineWeight = 1f;
        public float LineWeight
        {
            get { return _lineWeight; }
            set { _lineWeight = value; }
        }

        private DashStyle _lineType = DashStyle.Solid;
        public DashStyle LineType
        {
            get { return _lineType; }
            set { _lineType = value; }
        }
    }
}
