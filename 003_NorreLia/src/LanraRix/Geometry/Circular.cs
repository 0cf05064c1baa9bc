using AcGeo = Autodesk.AutoCAD.Geometry;
using Lanrarix.Geometry.Global;
using System.Runtime.CompilerServices;

namespace Lanrarix.Geometry
{
    /// <summary>
    /// Wraps a CircularArc3d: a full circle given by its centre, radius and normal.
    /// </summary>
    public class Circular : Curve
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Circular(Point center, double radius, Vector normal)
        {
            Refrence = new AcGeo.CircularArc3d(center.Refrence, normal.Refrence, radius);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Circular() { }

        internal new AcGeo.CircularArc3d Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.Refrence as AcGeo.CircularArc3d;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base.Refrence = value;
        }
    }
}
