/*
 * Wraps an AutoCAD database line, kept through the base Curve's SetAcadCurve and GetAcadCurve. It
 * derives the angle, slope and Polar side from that line, and converts it to a Line3d (which
 * Matrix.Mirroring consumes) or to a start-to-end Vector.
 */
using System;

namespace NorreLia.Application
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using NorreLia.Mathematics;
    using System.Diagnostics;

    [DebuggerDisplay("Line({StartPoint.X},{StartPoint.Y},{StartPoint.Z}),({EndPoint.X},{EndPoint.Y},{EndPoint.Z})")]
    public partial class Line : Curve
    {
        /// <summary>
        /// AutoCAD native object.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Line GetDatabaseLine()
        {
            // The as-cast yields null if the stored curve is not a database Line.
            return GetAcadCurve() as Autodesk.AutoCAD.DatabaseServices.Line;
        }

        internal void SetDatabaseLine( Autodesk.AutoCAD.DatabaseServices.Line value )
        {
            SetAcadCurve( value );
        }

        private void Initialize( Point a , Point b )
        {
            this.SetDatabaseLine( new Autodesk.AutoCAD.DatabaseServices.Line( a.GetNativePoint() , b.GetNativePoint() ) );
        }

        /// <summary>
        /// Angle in radians.
        /// </summary>
        public double Angle
        {
            get { return GetDatabaseLine().Angle; }
        }

        /// <summary>
        /// Slope.
        /// </summary>
        public double Slope
        {
            get { return Math.Tan( Angle ); }
        }

        public override Polar Polar
        {
            get
            {
                // Slope of the perpendicular; a horizontal line (slope 0) gives negative infinity,
                // so x below equals StartPoint.X and c is vertical.
                Double slope = -1 / this.Slope;
                // The offset above StartPoint.Y lies between one and three times
                // Epsilon.MinimumValue, depending on the sine of the angle term.
                Double y = 2 * Epsilon.MinimumValue + StartPoint.Y + Epsilon.MinimumValue * Math.Sin( Math.PI / 2 - 2 * this.Angle );
                Double x = StartPoint.X + (y - StartPoint.Y) / slope;

                Line c = new Line( StartPoint , new Point( x , y ) );


                Point extreme = PointAt( Epsilon.MinimumValue );

                // A point just past the start that lies right of the perpendicular c classifies
                // the line as Right.
                if ( c.GetSide( extreme ) == Side.Right )
                    return Polar.Right;


                return Polar.Left;
            }
        }

        internal Autodesk.AutoCAD.Geometry.Line3d ToLine3d()
        {
            return new Autodesk.AutoCAD.Geometry.Line3d(
                    this.GetDatabaseLine().StartPoint ,
                    this.GetDatabaseLine().EndPoint );
        }

        public Vector GetVector()
        {
            Point p;
            Vector a , b , c;
            p = StartPoint;
            a = p.GetVector();
            p = EndPoint;
            b = p.GetVector();
            // Subtracting start from end makes the vector point from StartPoint to EndPoint.
            c = b - a;
            return c;
        }
    }
}
