/*
 * Wraps an AutoCAD rotated dimension, exposing its two extension-line origins, its dimension-line
 * location and its rotation angle. Points convert between library and native types on each access,
 * while the rotation passes through unchanged. Every member goes through the base dimension
 * accessor, cast down to the rotated type.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using CadObjectExtensions;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;

namespace NorreLia.Application
{
    public partial class RotatedDimension : Dimension
    {
        #region 建構子
        /// <summary>
        /// Delegates to the overload that takes a fifth argument, passing null for it.
        /// </summary>
        public RotatedDimension(double rotation, Point startPoint, Point endPoint, Point dimensionPoint) : this(rotation, startPoint, endPoint, dimensionPoint, null)
        {
        }
        #endregion 建構子

        #region 公用屬性
        internal Autodesk.AutoCAD.DatabaseServices.RotatedDimension GetAcadRotatedDimension()
        {
            return this.GetAcadDimension() as Autodesk.AutoCAD.DatabaseServices.RotatedDimension;
        }
        internal void SetAcadRotatedDimension(Autodesk.AutoCAD.DatabaseServices.RotatedDimension value)
        {
            this.SetAcadDimension(value);
        }
        public Point StartPoint
        {
            get { return this.GetAcadRotatedDimension().XLine1Point.ToPoint(); }
            set { this.GetAcadRotatedDimension().XLine1Point = value.GetNativePoint(); }
        }
        public Point EndPoint
        {
            get { return this.GetAcadRotatedDimension().XLine2Point.ToPoint(); }
            set { this.GetAcadRotatedDimension().XLine2Point = value.GetNativePoint(); }
        }
        public Point DimensionPoint
        {
            get { return this.GetAcadRotatedDimension().DimLinePoint.ToPoint(); }
            set { this.GetAcadRotatedDimension().DimLinePoint = value.GetNativePoint(); }
        }
        /// <summary>
        /// The angle is in radians, as the native property uses. Measurement follows this direction
        /// rather than the line between the two points, so a rotation of 0 measures horizontal
        /// distance only.
        /// </summary>
        public double Rotation
        {
            get { return this.GetAcadRotatedDimension().Rotation; }
            set { this.GetAcadRotatedDimension().Rotation = value; }
        }
        #endregion 公用屬性
    }
}
