/*
 * Sealed WallLeader variant for the section boundary zone rebar leader. It has no fields, and its
 * only override returns a constant Display string.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecBZRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecBZRebarLeader() : base() { }  
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Boundary Zone Rebar Leader"; }
        }
        #endregion
    }
}
