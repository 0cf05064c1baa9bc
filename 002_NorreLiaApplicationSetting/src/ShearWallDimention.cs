using Autodesk.AutoCAD.DatabaseServices;
using A = NorreLia.Drawing.Display.Styles;
using S = NorreLia.Drawing.Style;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using T =NorreLia.ETABSCore.ShearWall;
using NorreLia.Data;
using V = NorreLia.Data.Validation;
using Autodesk.AutoCAD.Colors;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Common abstract base for the aligned dimension settings of shear walls and spandrels. It
    /// adds no members of its own to SettingAlignedDimension.
    /// </summary>
    public abstract class ShearWallDimention : SettingAlignedDimension
    {
        #region Constructor(s)
        /// <summary>
        /// Runs only through derived classes, since the type is abstract.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShearWallDimention() : base() { }    
        #endregion
    }
}
