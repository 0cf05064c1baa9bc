/*
 * Records a point where two lines meet, together with those two lines and a Used flag that callers
 * set to mark it as handled. The comparison methods look only at the lines and match them by
 * endpoint location within a fixed tolerance of 0.02. Line1 and Line2 must both be set before
 * either method is called, because the constructor only sets Used.
 */
using System.Runtime.CompilerServices;

namespace BuildingModel.Geometry
{
    public class IntersectPoint
    {
        private Point2D _point;
        private Line _line1;
        private Line _line2;
        private bool _used;

        public Point2D Point
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return _point; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _point = value; }
        }

        public Line Line1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return _line1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _line1 = value; }
        }
        public Line Line2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return _line2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _line2 = value; }
        }

        public bool Used
        {
            [MethodImpl(MethodImplOptions.NoInlining)]

            get { return _used; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _used = value; }
        }

        /// <summary>
        /// True when any line of this point matches any line of the other in location.
        /// Line.HasEqualLocationWith compares endpoints in either order, so checking all four
        /// pairings also covers lines stored in swapped slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasCommonLineWith(IntersectPoint intersectPoint)
        {
            if (Line1.HasEqualLocationWith(intersectPoint.Line1, 0.02) ||
                Line1.HasEqualLocationWith(intersectPoint.Line2, 0.02) ||
                Line2.HasEqualLocationWith(intersectPoint.Line1, 0.02) ||
                Line2.HasEqualLocationWith(intersectPoint.Line2, 0.02))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when the given point lies within 0.02 of any of the four endpoints of Line1 and
        /// Line2; points elsewhere along a line do not count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasEndPointLineEqualTo(Point2D point)
        {
            if (_line1.Point1.HasEqualLocationWith(point, 0.02) ||
                _line1.Point2.HasEqualLocationWith(point, 0.02) ||
                _line2.Point1.HasEqualLocationWith(point, 0.02) ||
                _line2.Point2.HasEqualLocationWith(point, 0.02))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntersectPoint()
        {
            _used = false;
        }
    }
}
