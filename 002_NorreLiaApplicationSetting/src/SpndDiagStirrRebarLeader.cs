/*
 * Sealed WallLeader subclass for the spandrel diagonal stirrup rebar leader. It only overrides
 * Display with a fixed string and forwards construction to WallLeader.
 */
using Autodesk.AutoCAD.DatabaseServices;
using A = NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndDiagStirrRebarLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndDiagStirrRebarLeader() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Diagonal Stirrup Rebar Leader"; }
        }
        #endregion
    }
}
