/*
 * Sealed WallLeader variant whose only override, Display, returns "Spandrel Flexure Rebar Leader".
 * The constructor passes straight through to the base.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndFlexRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndFlexRebarLeader() : base() { }  
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Flexure Rebar Leader"; }
        }
        #endregion
    }
}
