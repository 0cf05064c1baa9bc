using LanraRix.Drawing;
using LanraRix.Geometry;

namespace LanraRix.Drafting.Tools
{
    #region Code header
    // Provides descriptions of compass objects of tools.
    // This class uses Line class
	public class Compass : Tool
	{
        // Initializes an instance of class.
		public Compass()
		{
			// Initialize does nothing at present.
			Initialize();
		}

        // Initializes all fields of class.
        private void Initialize()
        {
        }

        // Gets remark line.
        public Line GetLine()
        {
            // Both ends are at Origin, so the line has zero length.
            Line line = new Line(Point.Origin, Point.Origin);

            return line;
        }
	}
    #endregion
}
