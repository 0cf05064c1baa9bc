/*
 * Sealed WallLeader subclass with no own fields. Display yields the fixed text "Shear Wall Section
 * Rebar Leader", and the constructor just forwards to the base.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecRebarLeader() : base() { } 
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Rebar Leader"; }
        }
        #endregion
    }
}
