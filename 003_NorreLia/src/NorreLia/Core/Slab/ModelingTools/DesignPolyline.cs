/*
 * Polyline of points with DesignSegment segments; adds no members of its own.
 */
using NorreLia.Geometry;

namespace NorreLia.Core.Slab.ModelingTools
{
    public class DesignPolyline : Polyline<Point, DesignSegment>
    {
    }
}
