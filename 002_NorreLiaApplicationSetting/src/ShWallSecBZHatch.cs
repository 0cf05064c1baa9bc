/*
 * Labels a hatch setting for section boundary zones; the class only overrides Display. Base
 * construction runs WallHatch's constructor and then SettingHatch's, which is where any drawing
 * state is kept.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecBZHatch : WallHatch
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecBZHatch() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Boundary Zone Hatch"; }
        }
        #endregion
    }
}
