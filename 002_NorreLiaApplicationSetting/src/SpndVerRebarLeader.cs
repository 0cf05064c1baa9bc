/*
 * Sealed WallLeader variant for the spandrel vertical rebar leader. Only Display is overridden,
 * returning a constant string.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndVerRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndVerRebarLeader() : base() { } 
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Vertical Rebar Leader"; }
        }
        #endregion
    }
}
