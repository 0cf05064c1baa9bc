/*
 * Sealed WallLeader variant for the spandrel diagonal rebar leader. It keeps no state, and its
 * Display getter returns one constant string.
 */
using Autodesk.AutoCAD.DatabaseServices;
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndDiagRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndDiagRebarLeader() : base() { }  
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Diagonal Rebar Leader"; }
        }
        #endregion
    }
}
