/*
 * Sealed WallHatch subclass for spandrels that only returns a constant Display label. All other
 * hatch behaviour comes unchanged from WallHatch and SettingHatch.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSpndHatch : WallHatch
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSpndHatch() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Spandrel Hatch"; }
        }
        #endregion
    }
}
