/*
 * Abstract base for the shear wall dimension settings. It adds no members to
 * SettingAlignedDimension beyond a forwarding parameterless constructor.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using Autodesk.AutoCAD.Colors;

namespace NorreLia.Application.Setting
{
    public abstract class ShearWallDimention : SettingAlignedDimension
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShearWallDimention() : base() { }    
        #endregion
    }
}
