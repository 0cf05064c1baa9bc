/*
 * Sealed WallHatch variant whose only addition is a constant Display label. Construction forwards
 * through WallHatch to SettingHatch, so any hatch state lives in those bases.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallHatch : WallHatch
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallHatch() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Hatch"; }
        }
        #endregion
    }
}
