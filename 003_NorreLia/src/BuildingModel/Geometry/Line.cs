/*
 * Represents a straight segment between two stored points and derives its midpoint, length, slope,
 * angle and dominant axis from them on each read. Its comparisons test shared endpoints, parallel
 * lines on one support line and overlapping bounding boxes. Intersection and rotation are passed
 * to Operations. Used starts false so callers can mark processed lines.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    public class Line
    {
        private Point2D _point1;
        private Point2D _point2;
        private bool _used;
        public bool Used
        {
            get { return _used; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _used = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Line(Point2D point1, Point2D point2)
        {
            _used = false;
            _point1 = point1;   
            _point2 = point2;
        }
        public Point2D Center 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Point2D((_point1.LocX + _point2.LocX) / 2, (_point1.LocY + _point2.LocY) / 2);
            }
        }
        public double Length 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return System.Math.Sqrt(System.Math.Pow(_point1.LocX-_point2.LocX,2) + System.Math.Pow((_point1.LocY -_point2.LocY), 2));
            }
        }
        public Point2D Point1
        {
            get { return _point1;}
        }
        public Point2D Point2
        {
            get { return _point2; }
        }
        /// <summary>
        /// A vertical line gives positive or negative infinity here, and coincident endpoints give
        /// NaN, since both come from double division. HasSameAngleAndY0With detects these values
        /// through Y.
        /// </summary>
        public double Slope
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_point2.LocY - _point1.LocY) / (_point2.LocX - _point1.LocX); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasEqualLocationWith(Line line, double tol = 0.02)
        {
            if ((_point1.HasEqualLocationWith(line._point1, tol) && _point2.HasEqualLocationWith(line._point2, tol)) ||
                (_point1.HasEqualLocationWith(line._point2, tol) && _point2.HasEqualLocationWith(line._point1, tol)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Point1 is tested before Point2, so when the lines share both endpoints the reported
        /// point is this line's Point1; commonPoint is set to null when nothing matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
            public bool HasCommonPointWith(Line line, ref Point2D commonPoint)
        {
            if ((_point1.HasEqualLocationWith(line._point1, 0.02)) || (_point1.HasEqualLocationWith(line._point2, 0.02)))
            {
                commonPoint = _point1;
                return true;
            }
            else if ((_point2.HasEqualLocationWith(line._point1, 0.02)) || (_point2.HasEqualLocationWith(line._point2, 0.02)))
            {
                commonPoint = _point2;
                return true;
            }
            else
            {
                commonPoint = null;
                return false;
            }
        }
        /// <summary>
        /// Atan2 measures from Point1 toward Point2 and returns a value in [-π, π], so swapping the
        /// endpoints changes the angle by π.
        /// </summary>
        public double AngleRadian
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double angle = System.Math.Atan2(_point2.LocY - _point1.LocY, _point2.LocX - _point1.LocX);
                return angle;
            }
        }
        /// <summary>
        /// Folds the angle into [0°, 180°] so the direction of travel is ignored, then returns X
        /// for lines within 45° of horizontal, including exactly 45° and 135°. For (0,0) to (1,2)
        /// the angle is about 63.4°, which gives Y.
        /// </summary>
        public eAxis Direction 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double angle = AngleRadian * 180 / System.Math.PI; 
                
                if (angle < 0)
                {
                    angle += 180; 
                }
                if (angle <= 45 || angle >= 135)
                {
                    return eAxis.X;
                }
                else
                {
                    return eAxis.Y;
                }
            }
        }

        /// <summary>
        /// Evaluates the support line through Point1 at x using Slope, so the result extends beyond
        /// the segment; for a vertical line it is infinite or NaN.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Y(double x)
        {
            double x0 = _point1.LocX;
            double y0 = _point1.LocY;

            double y = Slope * (x - x0) + y0;
            return y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point2D IntersectPointWith(Line secondLine, eExtendLines extend, double tol)
        {
            return (Operations.IntersectLineLine(this, secondLine, extend, tol));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Line RotateClockwise(Point2D basePoint, double angleRad)
        {
            return (Operations.RotateLineClockwise(this, basePoint, angleRad));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasSameAngleAndY0With(Line secondLine)
        {
            double angle1 = AngleRadian;
            double angle2 = secondLine.AngleRadian;

            // Adding 2π makes both Atan2 results positive before the modulo, so each angle lands
            // in [0, π) and a line compares equal to its reverse.
            angle1 += (2 * System.Math.PI);
            angle2 += (2 * System.Math.PI);

            angle1 %= System.Math.PI;
            angle2 %= System.Math.PI;

            double angleDiff = System.Math.Abs(angle2 - angle1);
            // Taking the smaller of the difference and π minus it treats angles near 0 and near π
            // as close. For example, 0.001 and π−0.001 count as a difference of 0.002, which is
            // under the 0.01 limit.
            if (System.Math.Min(angleDiff, System.Math.PI - angleDiff) > 0.01)
            {
                return false;
            }
            else
            {
                double y0_1 = Y(0);
                double y0_2 = secondLine.Y(0);

                // Vertical lines have an infinite slope, so Y(0) is infinity, or NaN when Point1
                // lies at x = 0 because infinity times zero is NaN. Such lines are then compared
                // by the x of their first points.
                if ((double.IsNaN(y0_1) && double.IsNaN(y0_2)) || (double.IsInfinity(y0_1) && double.IsInfinity(y0_2)))
                {
                    if (System.Math.Abs(Point1.LocX - secondLine.Point1.LocX) < 0.02)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (System.Math.Abs(y0_1 - y0_2) < 0.02)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// True when the axis-aligned bounding boxes of the two segments overlap or come within tol
        /// on both axes; overlapping boxes do not prove that the segments themselves touch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasCommonBoundaryWith(Line secondLine, double tol)
        {
            double minX1 = System.Math.Min(Point1.LocX, Point2.LocX);
            double maxX1 = System.Math.Max(Point1.LocX, Point2.LocX);
            double minY1 = System.Math.Min(Point1.LocY, Point2.LocY);
            double maxY1 = System.Math.Max(Point1.LocY, Point2.LocY);

            double minX2 = System.Math.Min(secondLine.Point1.LocX, secondLine.Point2.LocX);
            double maxX2 = System.Math.Max(secondLine.Point1.LocX, secondLine.Point2.LocX);
            double minY2 = System.Math.Min(secondLine.Point1.LocY, secondLine.Point2.LocY);
            double maxY2 = System.Math.Max(secondLine.Point1.LocY, secondLine.Point2.LocY);

            if (maxX1 > minX2 - tol && maxX2 > minX1 - tol && maxY1 > minY2 - tol && maxY2 > minY1 - tol)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
