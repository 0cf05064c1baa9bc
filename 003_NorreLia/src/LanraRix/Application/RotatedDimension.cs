/*
 * Wraps an AutoCAD rotated dimension, which measures the distance between From and To projected
 * onto the direction set by Rotation, not along the line joining the two points. Each property
 * converts between library points and AutoCAD points on every get and set, and no state is kept
 * here.
 */
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public class RotatedDimension : Dimension
    {
        /// <summary>
        /// rotation is in radians; at 0 the dimension measures horizontal distance, so points (0,0)
        /// and (3,4) read 3, and at π/2 they read 4.
        /// </summary>
        public RotatedDimension(double rotation, Geometry.Global.Point from, Geometry.Global.Point to, Geometry.Global.Point dimensionPoint, string text, ObjectId styleID)
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension(rotation, from.Refrence, to.Refrence, dimensionPoint.Refrence, text, styleID.Refrence);
        }

        /// <summary>
        /// Although private, it still creates an empty AutoCAD dimension, so Refrence is set.
        /// </summary>
        private RotatedDimension()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.RotatedDimension();
        }

        protected internal new Autodesk.AutoCAD.DatabaseServices.RotatedDimension Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.RotatedDimension;
            set => base.Refrence = value;
        }
        public Geometry.Global.Point DimensionPoint
        {
            get => Refrence.DimLinePoint.ToPoint();
            set => Refrence.DimLinePoint = value.Refrence;
        }

        public double Oblique
        {
            get => Refrence.Oblique;
            set => Refrence.Oblique = value;
        }

        public double Rotation
        {
            get => Refrence.Rotation;
            set => Refrence.Rotation = value;
        }

        public Geometry.Global.Point From
        {
            get => Refrence.XLine1Point.ToPoint();
            set => Refrence.XLine1Point = value.Refrence;
        }

        public Geometry.Global.Point To
        {
            get => Refrence.XLine2Point.ToPoint();
            set => Refrence.XLine2Point = value.Refrence;
        }
    }
}
