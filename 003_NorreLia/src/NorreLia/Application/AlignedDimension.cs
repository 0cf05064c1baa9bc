/*
 * Wraps an AutoCAD aligned dimension. Each constructor creates the database object first. The
 * point properties then read and write its two extension-line points and its dimension-line point,
 * converting between the library's Point type and AutoCAD's. Text is applied only when supplied,
 * so otherwise the measured text stays as AutoCAD sets it.
 */
namespace NorreLia.Application
{
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.Geometry;
    using NorreLia.Data;

    /// <summary>
    /// This class represents an Autocad Aligned Dimension Entity
    /// </summary>
    public class AlignedDimension : Dimension
    {
        public AlignedDimension(Point startPoint = default, Point endPoint = default, Point dimensionPoint = default, string text = null)
        {
            // The reference must exist before the property setters below run, since each one
            // writes straight into it; points (0,0) and (3,4) then measure 5 along the line
            // between them.
            this.Refrence = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension();
            StartPoint = startPoint;
            EndPoint = endPoint;
            DimensionPoint = dimensionPoint;
            if (text != null)
                this.Text = text;
        }
        public AlignedDimension(Point startPoint, Point endPoint, Point dimensionPoint) : this(startPoint, endPoint, dimensionPoint, null)
        { }
        /// <summary>
        /// A call with no arguments binds here rather than to the all-optional constructor, since
        /// C# overload resolution prefers a candidate with no omitted optional parameters.
        /// </summary>
        public AlignedDimension() => this.Refrence = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension();

        internal new Autodesk.AutoCAD.DatabaseServices.AlignedDimension Refrence { get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.AlignedDimension; set => base.Refrence = value; }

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
    }
}
