using System;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using NorreLia.Data;

namespace NorreLia.Application
{
    /// <summary>
    /// Wraps a region entity.
    /// </summary>
    public class Region : Entity
    {
        public Region()
        {

        }

        internal Autodesk.AutoCAD.DatabaseServices.Region GetNativeRegion()
        {
            return GetNativeEntity() as Autodesk.AutoCAD.DatabaseServices.Region;
        }

        internal void SetNativeRegion(Autodesk.AutoCAD.DatabaseServices.Region value)
        {
            SetNativeEntity(value);
        }

        /// <summary>
        /// Area of the region
        /// </summary>
        public double Area
        {
            get
            {
                // Both values come from the native region on each call, so they change after
                // Boolean runs.
                return GetNativeRegion().Area;
            }
        }

        /// <summary>
        /// Perimeter of the region
        /// </summary>
        public double Perimeter
        {
            get
            {
                return GetNativeRegion().Perimeter;
            }
        }

        /// <summary>
        /// Apply boolean operation TO source TO taken region.
        /// </summary>
        /// <param name="opration">How to apply.</param>
        /// <param name="other">What to apply from.</param>
        public void Boolean(BooleanAction opration, Region other)
        {
            // BooleanAction is mapped onto the native BooleanOperationType. The two enums must
            // keep matching members for the conversion to work.
            BooleanOperationType actionType = opration.ConvertEnum<BooleanOperationType>();
            // The result replaces this region's geometry in place, and AutoCAD leaves the other
            // region empty afterwards. Callers should not reuse other as the original shape.
            GetNativeRegion().BooleanOperation(actionType, other.GetNativeRegion());
        }
    }
}
