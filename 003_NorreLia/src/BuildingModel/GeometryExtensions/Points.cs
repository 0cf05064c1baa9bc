/*
 * Converts structural nodes to MathNet Point3D values. A single node becomes a point by copying
 * its X, Y and Z. An area becomes the list of its node points, in node order, which the segment
 * and polyline builders consume unchanged.
 */
using BuildingModel.Structure;
using MathNet.Spatial.Euclidean;
using MathNet.Spatial.Units;
using System.Collections.Generic;

namespace BuildingModel.GeometryExtensions
{
    public static class Points
    {
        
        public static Point3D GetPoint3D(this Node node)
        {
            return new Point3D(node.LocX,node.LocY,node.LocZ);
        }
      
        public static List<Point3D> GetAllPoint3Ds(this Area area)
        {
            List<Point3D> points = new List<Point3D>();
            // Keeps the order of area.Nodes. An area with no nodes yields an empty list.
            foreach (Node node in area.Nodes)
            {
                points.Add(node.GetPoint3D());
            }
            return points;
        }
    }
}
