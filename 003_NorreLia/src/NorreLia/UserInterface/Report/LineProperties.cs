/*
 * Describes a border line's thickness, colour and type, backed by class-wide defaults. Each setter
 * also overwrites the matching static default, so one assignment changes what every later instance
 * starts with. It also changes what instances holding a sentinel value report. For example, after
 * one line gets Thickness = 3, a new LineProperties also reports 3.
 */
using System.Drawing;

namespace NorreLia.UserInterface.Report
{
    public class LineProperties
    {
        public static Color DefaultColor;

        public static LineTypes DefaultLineType;

        public static int DefaultThickness;
        private int _thickness;


        private Color _color;

        /// <summary>
        /// Copies the current static defaults, so the result depends on the setters called before
        /// it.
        /// </summary>
        public LineProperties()
        {
            _thickness = DefaultThickness;
            _color = DefaultColor;
            _lineType = DefaultLineType;
        }


        private LineTypes _lineType;

        static LineProperties()
        {
            DefaultColor = Color.Black;
            DefaultLineType = LineTypes.Solid;
            DefaultThickness = 1;
            // Its setters write the same values back into the statics set just above.
            Default = new LineProperties()
                          {

                              Color = Color.Black,
                              LineType = LineTypes.Solid,
                              Thickness = 1
                          };
        }

        public static readonly LineProperties Default;
        /// <summary>
        /// Restores only the statics. The Default instance and existing instances keep their own
        /// fields.
        /// </summary>
        public static void ResetTodefults()
        {
            DefaultColor = Color.Black;
            DefaultLineType = LineTypes.Solid;
            DefaultThickness = 1;
        }


        public int Thickness
        {
            // -1 means unset here; the empty colour and LineTypes.Default play the same role in
            // the two properties below.
            get { if (_thickness == -1) return DefaultThickness; else return _thickness; }
            set { _thickness = value; DefaultThickness = value; }
        }

        public Color Color
        {
            get { if (_color.IsEmpty) return DefaultColor; else return _color; }
            set { _color = value; DefaultColor = value; }
        }

        public LineTypes LineType
        {
            get { if (_lineType == LineTypes.Default) return DefaultLineType; else return _lineType; }
            set { _lineType = value; DefaultLineType = value; }
        }
    }
}
