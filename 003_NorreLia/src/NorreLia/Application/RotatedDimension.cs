/*
 * Wraps an AutoCAD rotated dimension, which measures the distance between two extension points
 * projected onto the direction given by Rotation. The constructor creates the database object,
 * sets the three points, applies the text only when one is given, and sets the rotation last.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
    public class RotatedDimension : Dimension
    {
        /// <summary>
        /// Example: points (0,0) and (3,4) measure 3 with rotation 0 and 4 with rotation π/2, where
        /// an aligned dimension would measure 5.
        /// </summary>
        public RotatedDimension(double rotation,Point startPoint, Point endPoint, Point dimensionPoint, string text)
        {
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
            StartPoint = startPoint;
            EndPoint = endPoint;
            DimensionPoint = dimensionPoint;
            if (text != null)
                this.Text = text;
            Rotation = rotation;
        }

        public RotatedDimension(double rotation,Point startPoint, Point endPoint, Point dimensionPoint) : this(rotation,startPoint, endPoint, dimensionPoint, null)
        { }
        public RotatedDimension() => this.Refrence = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();

        /// <summary>
        /// Reads as null if the base reference is some other dimension type.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.RotatedDimension Refrence { get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.RotatedDimension; set => base.Refrence = value; }

        public Point StartPoint
        {
            get { return this.Refrence.XLine1Point.ToPoint(); }
            set { this.Refrence.XLine1Point = value.Refrence; }
        }

        public Point EndPoint
        {
            get { return this.Refrence.XLine2Point.ToPoint(); }
            set { this.Refrence.XLine2Point = value.Refrence; }
        }

        public Point DimensionPoint
        {
            get { return this.Refrence.DimLinePoint.ToPoint(); }
            set { this.Refrence.DimLinePoint = value.Refrence; }
        }

        public double Rotation
        {
            get { return this.Refrence.Rotation; }
            set { this.Refrence.Rotation = value; }
        }
    }
}
