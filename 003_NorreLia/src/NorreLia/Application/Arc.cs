/*
 * Wraps an AutoCAD database arc and builds it from a center, radius, angles and normal, from three
 * points, from a center with start and end points, or from an AutoCAD CircularArc3d. Every path
 * ends in the five-value setRefrence, so the stored object is always a DatabaseServices.Arc whose
 * angles are measured in the plane given by its normal. The properties pass straight through to
 * that object, and Bulge turns the swept angle into the polyline bulge value.
 */
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application
{
    using NorreLia.Mathematics;
    using System;
    using System.Diagnostics;

    [DebuggerDisplay("Arc({StartPoint.X},{StartPoint.Y}),({EndPoint.X},{EndPoint.Y})")]
    public partial class Arc : Curve
    {
        public Arc(Point center, double radius, double startAngle, double endAngle, Vector normal)
        {
            setRefrence(center, radius, startAngle, endAngle, normal);
        }

        public Arc(Point center, double radius, double startAngle, double endAngle) : this(center, radius, startAngle, endAngle, Vector.ZAxis) { }

        public Arc(double radius, double startAngle, double endAngle) : this(Point.Origin, radius, startAngle, endAngle) { }

        public Arc(double startAngle, double endAngle)
            : this(1, startAngle, endAngle)
        { }

        /// <summary>
        /// Unit radius from 0 to π about the origin and the Z axis: the upper half of the unit
        /// circle.
        /// </summary>
        public Arc()
            : this(0, Math.PI)
        {
        }

        internal Arc(Point startPoint, Point between, Point endPoint)
        {
            var refrece = new CircularArc3d(startPoint.Refrence, between.Refrence, endPoint.Refrence);
            setRefrence(refrece);
        }

        internal Arc(Point center, Pair<Point> startAndEnd)
        {
            // Compass.PointAt derives a third point from the center and the start point so the
            // three-point CircularArc3d constructor can be used; the arc then passes through
            // start, that point and end, in that order.
            var betweenPoint = Compass.PointAt(center, startAndEnd.One, Epsilon.MinimumValue);
            var refrece = new CircularArc3d(startAndEnd.One.Refrence, betweenPoint.Refrence, startAndEnd.Two.Refrence);
            setRefrence(refrece);
        }

        internal Arc(CircularArc3d AutoCADCircularArc3d)
        {
            setRefrence(AutoCADCircularArc3d);
        }

        /// <summary>
        /// Narrows the base reference with an as-cast, so a base reference of another type reads as
        /// null here.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.Arc Refrence { get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.Arc; set => base.Refrence = value; }

        private void setRefrence(Point center, double radius, double startAngle, double endAngle, Vector normal)
        {
            var centerPoint = center.Refrence;
            var normalVector = normal.Refrence;
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.Arc(centerPoint, normalVector, radius, startAngle, endAngle);
        }

        private void setRefrence(CircularArc3d autoCADCircularArc3d)
        {
            var center = autoCADCircularArc3d.Center.ToPoint();
            var radius = autoCADCircularArc3d.Radius;
            var normalVector = autoCADCircularArc3d.Normal;
            // Example: if the arc's ReferenceVector lies 90° from that plane X axis and its angles
            // run 0 to π/2, the stored arc gets π/2 to π, which describes the same points.
            var angle = Matrix3d.PlaneToWorld(normalVector).CoordinateSystem3d.Xaxis.GetAngleTo(autoCADCircularArc3d.ReferenceVector, normalVector);
            var startAngle = autoCADCircularArc3d.StartAngle + angle;
            var endAngle = autoCADCircularArc3d.EndAngle + angle;
            var normal = normalVector.ToVector();

            // The angles are shifted from the arc's reference direction to the plane's X axis;
            // the passed geometry object is not changed.
            setRefrence(center, radius, startAngle, endAngle, normal);
        }
        public Point Center
        {
            get
            {
                return Refrence.Center.ToPoint();
            }
            set
            {
                this.Refrence.Center = value.Refrence;
            }
        }

        public double EndAngle
        {
            get
            {
                return Refrence.EndAngle;
            }
            set
            {
                this.Refrence.EndAngle = value;
            }
        }

        public Vector Normal
        {
            get
            {
                return Refrence.Normal.ToVector();
            }
            set
            {
                this.Refrence.Normal = value.Refrence;
            }
        }

        public double Radius
        {
            get
            {
                return Refrence.Radius;
            }
            set
            {
                this.Refrence.Radius = value;
            }
        }

        public double StartAngle
        {
            get
            {
                return Refrence.StartAngle;
            }
            set
            {
                this.Refrence.StartAngle = value;
            }
        }

        public double Angle
        {
            get
            {
                return Refrence.TotalAngle;
            }
        }

        public double Bulge
        {
            get
            {
                return arcToBulge(this);
            }
        }

        /// <summary>
        /// Bulge is the tangent of a quarter of the swept angle; here the angle is the total swept
        /// angle, so a counter-clockwise arc yields a positive bulge, and one about a downward
        /// normal (clockwise seen from above) a negative bulge.
        /// </summary>
        private static double arcToBulge(Arc arc)
        {
            // Example: a quarter arc has Angle π/2 and bulge tan(π/8) ≈ 0.414; with a normal
            // pointing down the sign flips to about −0.414.
            var theta = arc.Normal.Z < 0 ? -arc.Angle : arc.Angle;
            var bulge = angleToBulge(theta);
            return bulge;
        }

        internal static double angleToBulge(double angle)
        {
            // The degree round trip equals Math.Tan(angle / 4); a half circle of π gives tan(π/4)
            // = 1.
            var theta = (angle.ToDegree() / 4.0).ToRadian();
            var bulge = Math.Tan(theta);
            return bulge;
        }

        public Arc GetSupplement()
        {
            // Swapping start and end gives the rest of the circle, since AutoCAD arcs run
            // counter-clockwise from start to end: 0 to π/2 becomes π/2 to 0, sweeping 3π/2. The
            // four-argument constructor sets a Z-axis normal rather than copying this arc's
            // Normal.
            return new Arc(Center, Radius, EndAngle, StartAngle);
        }
    }
}
