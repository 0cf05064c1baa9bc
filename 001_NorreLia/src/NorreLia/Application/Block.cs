/*
 * Wraps an AutoCAD block reference, held as the base Entity's native object, and exposes its
 * insertion position read-only as a Point.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using CadObjectExtensions;
using OtModel = Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public class Block : Entity
    {
        #region Constructor

        public Block() : base() { }

        #endregion Constructor

        #region Property

        internal OtModel.BlockReference GetNativeBlock()
        {
            // The cast yields null when the held entity is not a BlockReference, and Position
            // would then throw.
            return (GetNativeEntity() as OtModel.BlockReference);
        }

        internal void SetNativeBlock(OtModel.BlockReference value)
        {
            SetNativeEntity(value);
        }

        public Point Position
        {
            get { return WrapperExtensions.ToPoint(GetNativeBlock().Position); }
        }

        #endregion Property
    }
}
