/*
 * Sealed WallLeader subclass with no fields. Display gives the constant label "Spandrel Horizontal
 * Rebar Leader", and construction forwards to WallLeader.
 */
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndHorRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndHorRebarLeader() : base() { }    
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Horizontal Rebar Leader"; }
        }
        #endregion
    }
}
