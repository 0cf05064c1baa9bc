/*
 * Sealed WallLeader variant for the section horizontal rebar leader. Its only member beyond the
 * constructor is the constant Display label.
 */
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecHorBarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecHorBarLeader() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Horizontal Rebar Leader"; }
        }
        #endregion
    }
}
