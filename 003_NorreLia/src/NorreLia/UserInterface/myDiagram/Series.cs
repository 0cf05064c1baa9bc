using System.Drawing;
using System.Drawing.Drawing2D;
using NorreLia.Geometry;

namespace NorreLia.UserInterface.myDiagram
{
    /// <summary>
    /// One curve of the diagram: its label, its points in diagram units and how it is drawn.
    /// </summary>
    public class Series
    {
        private readonly string _label;
        private readonly DiagramType _diagramType;
        private readonly Polyline _polyline;

        public Series(string label, DiagramType diagramType)
        {
            _label = label;
            _diagramType = diagramType;
            _polyline = new Polyline();
        }

        public string Label
        {
            get { return _label; }
        }

        public DiagramType DiagramType
        {
            get { return _diagramType; }
        }

        public Polyline Polyline
        {
            get { return _polyline; }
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
