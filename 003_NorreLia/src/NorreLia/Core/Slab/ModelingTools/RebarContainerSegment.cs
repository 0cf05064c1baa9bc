/*
 * A line carrying the LimitType that RebarContainer reads to choose top or bottom cover when
 * offsetting.
 */
using NorreLia.Geometry;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class RebarContainerSegment : Line
    {
        public LimitType RebarLimitType;

        public RebarContainerSegment() : base()
        {
        }

        public RebarContainerSegment(Point startPoint, Point endPoint) : base(startPoint, endPoint)
        {

        }
    }
}
