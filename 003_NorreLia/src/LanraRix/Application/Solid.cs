/*
 * Wraps an AutoCAD 3D solid. The public constructor creates an empty native solid and then sweeps
 * a region along a path curve. The other methods reshape the same native solid in place, or build
 * new wrappers from it with ToXObject.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System;
using Lanrarix.Application.Global;
using LanraRix.Data;
using NorreLia.Data;
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class Solid : Entity
    {
        public Solid(Region region, Curve path) :
            base()
        {
            Refrence = new DatabaseServices.Solid3d();
            // A taper angle of zero keeps the swept profile the same size along the whole path.
            Extrude(region, path, 0);
        }
        private Solid() : base() { }

        protected internal new DatabaseServices.Solid3d Refrence
        {
            get => base.Refrence as DatabaseServices.Solid3d;
            set => base.Refrence = value;
        }

        public void CreateBox(double lengthAlongX, double lengthAlongY, double lengthAlongZ)
        {
            Refrence.CreateBox(lengthAlongX, lengthAlongY, lengthAlongZ);
        }

        public void Extrude(Region region, double height, double taperAngle)
        {
            Refrence.Extrude(region.Refrence, height, taperAngle);
        }

        public void Extrude(Region region, Curve path, double taperAngle)
        {
            Refrence.ExtrudeAlongPath(region.Refrence, path.Refrence, taperAngle);
        }

        private Entity CopyFace(SubentityId subEntityId)
        {
            var subE = Refrence.CopyFace(subEntityId.Refrence);
            var solid = subE.ToXObject<Entity>();
            return solid;
        }

        /// <summary>
        /// The operation is mapped to AutoCAD's BooleanOperationType, and the result is written
        /// into this solid's own native geometry.
        /// </summary>
        public void Boolean(BooleanAction operation, Solid solid)
        {
            var operationType = operation.ConvertEnum<BooleanOperationType>();
            var refSolid = solid.Refrence;
            Refrence.BooleanOperation(operationType, refSolid);
        }

        /// <summary>
        /// Cuts the solid with the plane and wraps the native region that comes back; this solid
        /// itself is left unchanged.
        /// </summary>
        public Region GetSection(Geometry.Global.Plane plane)
        {
            var refRegion = Refrence.GetSection(plane.Refrence);
            var region = refRegion.ToXObject<Region>();
            return region;
        }
    }
}
