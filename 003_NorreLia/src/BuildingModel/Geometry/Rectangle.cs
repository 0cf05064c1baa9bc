/*
 * Models a rectangle by its width, height, center point and rotation in degrees, and derives all
 * other geometry from those four values on each read. Area and perimeter come straight from width
 * and height, so rotation never changes them. The second moments and radii of gyration are
 * computed by SecondMoments from the rotated corner list. Points builds a new list on every
 * access, and Lines reads Points once to join its corners into edges.
 */
using System;
using System.Collections.Generic;

namespace BuildingModel.Geometry
{
    public class Rectangle : IPolygon
    {
        private double _width;
        private double _height;
        private Point2D _center;
        private double _angleDegree;

        public double Width { get => _width; set => _width = value; }
        public double Height { get => _height; set => _height = value; }    
        public Point2D Center { get => _center; set => _center = value; }
        public double AngleDegree { get => _angleDegree; set => _angleDegree = value; }

        /// <summary>
        /// A negative width or height passes through unchanged: width -1 and height 2 give an area
        /// of -2.
        /// </summary>
        public double Area => _width*_height;
        public double Perimeter => 2*(_width + _height);
        public double Ixx => SecondMoments.Ixx(Points);
        public double Iyy => SecondMoments.Iyy(Points);
        public double Rxx => SecondMoments.Rxx(Points);
        public double Ryy => SecondMoments.Ryy(Points);

        public List<Point2D> Points 
        {
            get
            {
                // Corners are placed in local order (+w/2,+h/2), (-w/2,+h/2), (-w/2,-h/2),
                // (+w/2,-h/2), so they run counterclockwise from the top-right corner before
                // rotation.
                List<Point2D> points = new List<Point2D>();
                double x, y;
                double angle = _angleDegree * (Math.PI / 180); // Convert angle to radians
                // Every corner lies at the half-diagonal r from the center, at its own base angle
                // theta plus the rotation. For example, width 4 and height 2 give r = sqrt(5) ≈
                // 2.236 and theta ≈ 26.57°, so with no rotation the first corner is the center
                // plus (2, 1).
                double r = Math.Sqrt(Math.Pow(_width / 2, 2) + Math.Pow(_height / 2, 2)); // Calculate radius
                double theta = Math.Atan2(_height / 2, _width / 2); // Calculate initial theta angle
                // Calculate vertices
                x = _center.LocX + r * Math.Cos(theta + angle);
                y = _center.LocY + r * Math.Sin(theta + angle);
                // Coordinates are rounded to 3 decimals, so each corner can move by up to 0.0005
                // from its exact position.
                x = Math.Round(x, 3);
                y = Math.Round(y, 3);
                points.Add(new Point2D( x,y));
                theta = Math.Atan2(_height / 2, -_width / 2);
                x = _center.LocX + r * Math.Cos(theta + angle);
                y = _center.LocY + r * Math.Sin(theta + angle);
                x = Math.Round(x, 3);
                y = Math.Round(y, 3);
                points.Add(new Point2D(x, y));
                theta = Math.Atan2(-_height / 2, -_width / 2); 
                x = _center.LocX + r * Math.Cos(theta + angle);
                y = _center.LocY + r * Math.Sin(theta + angle);
                x = Math.Round(x, 3);
                y = Math.Round(y, 3);
                points.Add(new Point2D(x, y));
                theta = Math.Atan2(-_height / 2, _width / 2);
                x = _center.LocX + r * Math.Cos(theta + angle);
                y = _center.LocY + r * Math.Sin(theta + angle);
                x = Math.Round(x, 3);
                y = Math.Round(y, 3);
                points.Add(new Point2D(x, y));
                return points;
            }
        }

        public List<Line> Lines
        {
            get
            {
                // Points is read once here, so all four edges share a single computed corner list.
                var vertices = Points;
                var lines = new List<Line>();

                // Edges run from each corner back to the previous one (1→0, 2→1, 3→2). The closing
                // edge below joins corner 3 to corner 0.
                for (int i = 1; i <= 3; i++)
                {
                    lines.Add(new Line(vertices[i], vertices[i - 1]));
                }
                lines.Add(new Line(vertices[3], vertices[0]));

                return lines;
            }
        }
    }
}
