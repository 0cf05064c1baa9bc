/*
 * An opening polygon built from a point array. SlabArea subtracts the points of each opening from
 * the slab border.
 */
using NorreLia.Common.Database;
using NorreLia.Geometry;

namespace NorreLia.Core.ModelingTools
{
    public class Opening : Polyline<Point, Line>, IDBOpening
    {
        public Opening(Point[] points) : base(points, true, true)
        {

        }
    }
}
