using Autodesk.AutoCAD.DatabaseServices;
using A = NorreLia.Drawing.Display.Styles;
using S = NorreLia.Drawing.Style;
using System.Runtime.CompilerServices;
using NorreLia.Core;
using NorreLia.ETABSCore.ShearWall;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Hatch setting for boundary zones in shear wall sections. Only the label is added to
    /// WallHatch.
    /// </summary>
    public sealed class ShWallSecBZHatch : WallHatch
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecBZHatch() : base() { }   
        #endregion

        #region Propert(y|ies)
        /// <summary>
        /// Fixed label that names the boundary zone hatch in full.
        /// </summary>
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Boundary Zone Hatch"; }
        }
        #endregion
    }
}
