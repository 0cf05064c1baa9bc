/*
 * Planar wrapper around an AutoCAD Plane built from an origin point and a normal vector, read back
 * through an internal typed Refrence.
 */
using System.Runtime.CompilerServices;

namespace Lanrarix.Geometry.Global
{
    public class Plane : Planar
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Plane(Point origin, Vector normal)
        {
            var point3d = origin.Refrence;
            var vector3d = normal.Refrence;

            Refrence = new Autodesk.AutoCAD.Geometry.Plane(point3d, vector3d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Plane() { }

        /// <summary>
        /// The getter uses as, so it returns null instead of throwing when the base holds no
        /// AutoCAD Plane; Matrix's plane factories read this value.
        /// </summary>
        internal new Autodesk.AutoCAD.Geometry.Plane Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.Geometry.Plane;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }
    }
}
