/*
 * Wraps a native Solid3d kept by the Entity base class and forwards mass properties, sectioning,
 * boolean operations and extrusion to it. The boolean operation retries on failure. Before each
 * attempt it copies both operands. If the native call throws, it swaps those copies back in, moves
 * the other solid slightly and tries again.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using NorreLia.Mathematics;

namespace NorreLia.Application
{
    public class Solid : Entity
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Solid3d GetNativeSolid()
        {
            return GetNativeEntity() as Solid3d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetNativeSolid(Solid3d value)
        {
            SetNativeEntity(value);
        }

        /// <summary>
        /// Each access builds a new wrapper around the native mass properties.
        /// </summary>
        public MassProperties MassProperties => new MassProperties(GetNativeSolid().MassProperties);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Region GetSection(Plane plane)
        {
            // The explicit cast throws InvalidCastException if the native section result is not a
            // Region.
            var entity = (Autodesk.AutoCAD.DatabaseServices.Region)GetNativeSolid().GetSection(plane.GetNativePlane());
            return new Region(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Booliean(BooleanAction opration, Solid other)
        {
            var id = GetNativeSolid().ObjectId;
            var counter = 0;
            var done = false;
            while (!done)
            {
                // Fresh copies are taken before every attempt, because a failed native operation
                // may leave either solid changed.
                var entity = this.Copy();
                var entity2 = other.Copy();
                try
                {
                    var operationType = opration.ConvertEnum<BooleanOperationType>();
                    GetNativeSolid().BooleanOperation(operationType, other.GetNativeSolid());
                    done = true;
                    // On success the backup copies are no longer needed and are disposed.
                    entity.Dispose();
                    entity2.Dispose();
                }
                catch (System.Exception)
                {
                    // The copies' native solids replace both operands, so the next attempt starts
                    // from the state before the failed call.
                    SetNativeSolid(entity.GetNativeSolid());
                    other.SetNativeSolid(entity2.GetNativeSolid());
                    other.Move(0d, Epsilon.By(5u).ToDouble());
                    // The check runs before the finally increments counter: counter is 0 on the
                    // first failure and 11 on the twelfth, so the twelfth consecutive failure
                    // throws.
                    if (counter > 10)
                    {
                        throw new System.Exception("خطا در انجام عمل بر روی اجسام");
                    }
                }
                finally
                {
                    counter++;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extrude(Region region, double height, double taperAngle)
        {
            GetNativeSolid().Extrude(region.GetNativeRegion(), height, taperAngle);
        }

        /// <summary>
        /// Any failure from the native path extrusion is passed on to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extrude(Region region, Curve path, double taperAngle)
        {
            GetNativeSolid().ExtrudeAlongPath(region.GetNativeRegion(), path.GetAcadCurve(), taperAngle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Extrude(Region region, Curve path)
        {
            // Same path extrusion with a taper angle of zero.
            Extrude(region, path, 0.0);
        }
    }
}
