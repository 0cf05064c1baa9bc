/*
 * Wraps an AutoCAD aligned dimension so callers read and write its two extension-line origins and
 * its dimension-line location as library Point values. Each access converts between library and
 * native points. Every member reaches the native object through the base dimension accessor, cast
 * down to the aligned type.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using CadObjectExtensions;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace NorreLia.Application
{
    public partial class AlignedDimension : Dimension
    {
        #region 建構子
        /// <summary>
        /// Delegates to the overload that takes a fourth argument, passing null for it.
        /// </summary>
        public AlignedDimension(Point startPoint, Point endPoint, Point dimensionPoint) : this(startPoint, endPoint, dimensionPoint, null)
        {
        }
        #endregion 建構子

        #region 公用屬性
        /// <summary>
        /// The as-cast yields null when the wrapped dimension is of another kind, and the point
        /// properties below then throw NullReferenceException.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.AlignedDimension GetAcadAlignedDimension()
        {
            return this.GetAcadDimension() as Autodesk.AutoCAD.DatabaseServices.AlignedDimension;
        }
        internal void SetAcadAlignedDimension(Autodesk.AutoCAD.DatabaseServices.AlignedDimension value)
        {
            this.SetAcadDimension(value);
        }
        public Point StartPoint
        {
            get { return this.GetAcadAlignedDimension().XLine1Point.ToPoint(); }
            set { this.GetAcadAlignedDimension().XLine1Point = value.GetNativePoint(); }
        }
        public Point EndPoint
        {
            get { return this.GetAcadAlignedDimension().XLine2Point.ToPoint(); }
            set { this.GetAcadAlignedDimension().XLine2Point = value.GetNativePoint(); }
        }
        public Point DimensionPoint
        {
            get { return this.GetAcadAlignedDimension().DimLinePoint.ToPoint(); }
            set { this.GetAcadAlignedDimension().DimLinePoint = value.GetNativePoint(); }
        }
        #endregion 公用屬性
    }
}
