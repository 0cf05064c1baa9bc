/*
 * Wraps an AutoCAD database arc held by the Curve base and exposes its center, radius, angles and
 * normal as properties that read and write the native object directly. An arc built from a center
 * and two end points first becomes a three-point CircularArc3d. Its angles are then shifted onto
 * the native arc's plane axes, and a new native arc is stored. Bulge is derived from the native
 * total angle.
 */
using System;
using System.Diagnostics;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadObjectExtensions;
using NorreLia.Data;
using NorreLia.Mathematics;
using OtModel = Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    [DebuggerDisplay("Arc({StartPoint.X},{StartPoint.Y}),({EndPoint.X},{EndPoint.Y})")]
    public partial class Arc : Curve
    {
        #region Constructor

        /// <summary>
        /// Forwards 1 as the first argument to the three-argument constructor, ahead of the two
        /// angles.
        /// </summary>
        public Arc(double startAngle, double endAngle) : this(1, startAngle, endAngle) { }

        /// <summary>
        /// Defaults to angles 0 and π, which is half a turn.
        /// </summary>
        public Arc() : this(0, Math.PI) { }

        internal Arc(Point center, Pair<Point> startAndEnd)
        {
            // CircularArc3d's three-point form fixes the arc through start, this point and end, so
            // this point selects the arc between the two ends.
            Point _point = (Point)Compass.PointAt(center, startAndEnd.One, Epsilon.MinimumValue);
            var _ca3d = new CircularArc3d(
                startAndEnd.One.GetNativePoint(),
                _point.GetNativePoint(),
                startAndEnd.Two.GetNativePoint()
            );
            // The three-point arc measures its angles from its own reference vector, so its values
            // are converted rather than copied as they are.
            PopulateByCircularArc3d(_ca3d);
        }

        #endregion Constructor

        #region Property

        /// <summary>
        /// The cast yields null when the held curve is not an AutoCAD Arc, and every property below
        /// would then throw.
        /// </summary>
        internal OtModel.Arc GetNativeArc()
        {
            return (GetAcadCurve() as OtModel.Arc);
        }

        internal void SetNativeArc(OtModel.Arc value)
        {
            SetAcadCurve(value);
        }

        public Point Center
        {
            get { return WrapperExtensions.ToPoint(GetNativeArc().Center); }
            set { GetNativeArc().Center = value.GetNativePoint(); }
        }

        public double EndAngle
        {
            get { return GetNativeArc().EndAngle; }
            set { GetNativeArc().EndAngle = value; }
        }

        public Vector Normal
        {
            get { return WrapperExtensions.ToVector(GetNativeArc().Normal); }
            set { GetNativeArc().Normal = value.Geometry; }
        }

        public double Radius
        {
            get { return GetNativeArc().Radius; }
            set { GetNativeArc().Radius = value; }
        }

        public double StartAngle
        {
            get { return GetNativeArc().StartAngle; }
            set { GetNativeArc().StartAngle = value; }
        }

        public double Angle
        {
            // TotalAngle is the sweep from start to end, in radians.
            get { return GetNativeArc().TotalAngle; }
        }

        public double Bulge
        {
            get { return ComputeBulge(this); }
        }

        #endregion Property

        #region Method

        private void Populate(Point center, double radius, double startAngle, double endAngle, Vector normal)
        {
            // Builds a fresh native arc from the given values and hands it to the base as the held
            // curve.
            SetNativeArc(new OtModel.Arc(center.GetNativePoint(), normal.Geometry, radius, startAngle, endAngle));
        }

        private void PopulateByCircularArc3d(CircularArc3d source)
        {
            Point _center = WrapperExtensions.ToPoint(source.Center);
            double _radius = source.Radius;
            double _startAngle = source.StartAngle;
            double _endAngle = source.EndAngle;
            Vector _normal = WrapperExtensions.ToVector(source.Normal);
            // The angle of the arc's reference direction from the X axis of its plane, used to
            // rotate the source arc about its normal.
            double _angle = Matrix3d.PlaneToWorld(source.Normal).CoordinateSystem3d.Xaxis.GetAngleTo(source.ReferenceVector, source.Normal);
            source.RotateBy(_angle, _normal.Geometry, _center.GetNativePoint());
            // Example: a source arc from 0 to π/2 whose reference vector lies π/6 from the plane X
            // axis gives a native arc from π/6 to 2π/3.
            Populate(_center, _radius, _startAngle + _angle, _endAngle + _angle, _normal);
        }

        #endregion Method

        #region Static

        /// <summary>
        /// The angle is the arc's total angle, swept counter-clockwise from start to end, so the
        /// bulge is positive.
        /// </summary>
        private static double ComputeBulge(Arc arc)
        {
            double _angle = arc.Angle;

            double _bulge = ComputeBulgeFromAngle(_angle);

            return _bulge;
        }

        internal static double ComputeBulgeFromAngle(double angle)
        {
            //  A   |
            // ___  |
            // \   \|
            //  \   \
            //   \
            //    \
            //      \
            //     \
            //     /\
            //    / _\
            //   /B \|

            // For an arc, the bulge is defined as the tangent of 1/4
            // of the included angle:
            // bulge = tan(A/4) .

            double angleInRadian = angle;
            // Example: an angle of π becomes 180 degrees. A quarter of that is 45 degrees, or π/4,
            // and tan gives a bulge of 1, which is a half circle.
            double angleInDegree = angleInRadian.ToDegree();
            double angleIn4thDegree = angleInDegree / 4;
            double angleIn4thRadian = angleIn4thDegree.ToRadian();
            double _return = Math.Tan((double)angleIn4thRadian);
            return (double)_return;
        }

        #endregion Static

        #region Underlay

        public Arc GetSupplement()
        {
            // Keeps the center and radius and swaps the angles. For an arc from 0 to π/2, it
            // passes π/2 as the start and 0 as the end.
            return new Arc(Center, Radius, EndAngle, StartAngle);
        }

        #endregion Underlay
    }
}
