/*
 * Wraps an AutoCAD aligned dimension and exposes its two measured points, its dimension-line point
 * and its obliquing angle through the library's Point and ObjectId types. Each property converts
 * through Refrence on every get and set, and no state is kept beyond the wrapped object.
 */
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
    public class AlignedDimension : Dimension
    {
        public AlignedDimension(Geometry.Global.Point from, Geometry.Global.Point to, Geometry.Global.Point dimensionPoint, string text, ObjectId styleID)
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension(from.Refrence, to.Refrence, dimensionPoint.Refrence, text, styleID.Refrence);
        }

        public AlignedDimension()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.AlignedDimension();
        }

        /// <summary>
        /// This is a typed view of the base reference: the as cast gives null instead of throwing
        /// if the stored object is another kind.
        /// </summary>
        protected internal new Autodesk.AutoCAD.DatabaseServices.AlignedDimension Refrence
        {
            get => base.Refrence as Autodesk.AutoCAD.DatabaseServices.AlignedDimension;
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
