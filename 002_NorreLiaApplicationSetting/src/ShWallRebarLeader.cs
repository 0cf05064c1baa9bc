/*
 * Sealed WallLeader subclass holding no state of its own. Its constructor chains to WallLeader,
 * and Display returns the fixed text "Shear Wall Rebar Leader".
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallRebarLeader() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Rebar Leader"; }
        }
        #endregion
    }
}
