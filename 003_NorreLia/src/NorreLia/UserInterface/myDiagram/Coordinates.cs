/*
 * Holds a diagram location either as a left/right pair of points or as a single point, and reduces
 * it to one point on demand.
 */
using NorreLia.Common.Basic;
using NorreLia.Geometric;

namespace NorreLia.UserInterface.myDiagram
{
    public class Coordinates
    {
        public readonly PairOfValuesLR<Point> Coordinate;
        public readonly Point Point;
        public Coordinates(PairOfValuesLR<Point> coordinate)
        {
            Coordinate = new PairOfValuesLR<Point>();
            Coordinate.Left = coordinate.Left;
            Coordinate.Right = coordinate.Right;
        }
        public Coordinates(Point point)
        {
            Point = new Point();
             Point  =point;
        }

        public bool DefferentPairofValues()
        {
            return Coordinate != null;
        }

        public Point ToPoint()
        {
            // Built from a pair, the midpoint is returned, so left (0,0) and right (4,2) give
            // (2,1); built from a point, Coordinate is null and the stored point is returned.
            if(Coordinate == null)
            {
                return Point;
            }

            return new Point((Coordinate.Left.X + Coordinate.Right.X) / 2d, (Coordinate.Left.Y + Coordinate.Right.Y) / 2d);

        }




    }
}
