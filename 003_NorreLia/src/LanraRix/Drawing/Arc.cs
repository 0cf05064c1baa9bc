/*
 * Wraps an AutoCAD database arc and exposes its geometry read-only, with centre and normal
 * converted into the library's Point and Vector types through Ref. The constructor is protected
 * and takes an untyped reference object.
 */
using LanraRix.Application;
using Autodesk.AutoCAD.DatabaseServices;
using Geom = LanraRix.Geometry;

namespace LanraRix.Drawing
{
    public class Arc : Curve
    {

        protected Arc(object reference) : base(reference)
        {
            Initialize();
        }

        /// <summary>
        /// Fetched through Ref on every property access rather than kept in a field of this class,
        /// so each property reads the underlying arc at the time of the call.
        /// </summary>
        private global::Autodesk.AutoCAD.DatabaseServices.Arc Reference { get { return Ref<global::Autodesk.AutoCAD.DatabaseServices.Arc>(); } }

        private void Initialize()
        {

        }


        public Geom.Point Center { get { return Reference.Center.Ref<Geom.Point>(); } }
        public Geom.Vector Normal { get { return Reference.Normal.Ref<Geom.Vector>(); } }


        public double Radius { get { return Reference.Radius; } }
        public double StartAngle { get { return Reference.StartAngle; } }
        public double EndAngle { get { return Reference.EndAngle; } }
        public double TotalAngle { get { return Reference.TotalAngle; } }
        public double Length { get { return Reference.Length; } }
        public double Thickness { get { return Reference.Thickness; } }
    }
}
