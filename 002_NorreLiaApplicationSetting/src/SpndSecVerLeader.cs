/*
 * Sealed WallLeader subclass labelled "Spandrel Section Vertical Leader". It holds no data, so all
 * of its leader behaviour comes from WallLeader and SettingLeader.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public sealed class SpndSecVerLeader : WallLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SpndSecVerLeader() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Spandrel Section Vertical Leader"; }
        }
        #endregion
    }
}
