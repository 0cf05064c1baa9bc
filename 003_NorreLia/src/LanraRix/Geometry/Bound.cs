using AcGeo = Autodesk.AutoCAD.Geometry;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;
using System.Runtime.CompilerServices;

namespace Lanrarix.Geometry
{
    /// <summary>
    /// Wraps a BoundBlock3d: a box given by its minimum corner and its size along the axes.
    /// </summary>
    public class Bound : Entity
    {
        /// <summary>
        /// The box runs from origin to origin + size and is then turned about origin by the
        /// angles (radians about X, Y and Z) by which angle differs from angle0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Bound(Point origin, Vector size, Vector angle, Vector angle0)
        {
            var nativeOrigin = origin.Refrence;
            var nativeCorner = nativeOrigin + size.Refrence;
            var block = new AcGeo.BoundBlock3d(nativeOrigin, nativeCorner);
            var turn = angle.Refrence - angle0.Refrence;
            if (!turn.IsZeroLength())
            {
                block.TransformBy(AcGeo.Matrix3d.Rotation(turn.X, AcGeo.Vector3d.XAxis, nativeOrigin));
                block.TransformBy(AcGeo.Matrix3d.Rotation(turn.Y, AcGeo.Vector3d.YAxis, nativeOrigin));
                block.TransformBy(AcGeo.Matrix3d.Rotation(turn.Z, AcGeo.Vector3d.ZAxis, nativeOrigin));
            }
            Refrence = block;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Bound() { }

        public Point Minimum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.GetMinimumPoint().ToPoint();
        }

        public Point Maximum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Refrence.GetMaximumPoint().ToPoint();
        }

        internal new AcGeo.BoundBlock3d Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => base.Refrence as AcGeo.BoundBlock3d;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => base.Refrence = value;
        }
    }
}
