/*
 * Sealed WallLeader variant for the spandrel section flexural leader. It adds only a constant
 * Display label and keeps no state of its own.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndSecFlexLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndSecFlexLeader() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Section Flexural Leader"; }
        }
        #endregion
    }
}
