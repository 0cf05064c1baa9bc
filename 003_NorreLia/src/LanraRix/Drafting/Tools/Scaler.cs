/*
 * Drafting tool that holds a 2D line and a scale factor, each read and written through plain
 * properties.
 */
using LanraRix.Drawing;
using LanraRix.Geometry;
using LanraRix.Geometry.Space2D;

namespace LanraRix.Drafting.Tools
{
    public class Scaler : Tool
    {
        private Line2D line;
        /// <summary>
        /// Scale stays at the default double, 0, until it is set.
        /// </summary>
        private double scale;

        public Scaler()
        {
        }

        public Line2D Line
        {
            get { return line; }
            set { line = value; }
        }

        public double Scale
        {
            get { return scale; }
            set { scale = value; }
        }


        public Line2D GetScaledLine()
        {
            Line2D scaledline = null;

            return scaledline;
        }
    }
}
