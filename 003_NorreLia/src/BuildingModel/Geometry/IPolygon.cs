/*
 * A read-only contract for a polygon, exposing its points and lines, area, perimeter and its Ixx,
 * Iyy, Rxx and Ryy values.
 */
using System.Collections.Generic;

namespace BuildingModel.Geometry
{
    public interface IPolygon
    {
        double Area { get; }
        double Perimeter { get; }
        List<Point2D> Points { get; }
        List<Line> Lines { get; }

        #region Curves
        double Ixx { get; }
        double Iyy { get; }

        double Rxx { get; }
        double Ryy { get; }
        #endregion



    }
}
