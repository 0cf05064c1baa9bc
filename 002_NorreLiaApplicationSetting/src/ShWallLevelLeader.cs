/*
 * Sealed WallLeader variant that adds only a constant Display string. Its NoInlining attributes
 * stop the JIT from inlining the constructor and getter, so each stays a separate call frame.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallLevelLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallLevelLeader() : base() { } 
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Level Leader"; }
        }
        #endregion
    }
}
