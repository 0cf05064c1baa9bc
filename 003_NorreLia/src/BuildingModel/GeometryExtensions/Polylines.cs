/*
 * Builds a MathNet PolyLine3D through an area's node points in node order. Unlike
 * GetLineSegment3Ds, this adds no segment from the last node back to the first.
 */
using BuildingModel.Structure;
using MathNet.Spatial.Euclidean;
using System.Collections.Generic;

namespace BuildingModel.GeometryExtensions
{
    public static class Polylines
    {
        public static PolyLine3D GetPolyLine3D(this Area area)
        {
            List<Point3D> point3Ds = area.GetAllPoint3Ds();

            PolyLine3D polyline = new PolyLine3D(point3Ds);
            return polyline;
        }
    }
}
