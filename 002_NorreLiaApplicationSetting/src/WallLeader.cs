/*
 * Abstract base for the leader settings, which only forwards its parameterless constructor to
 * SettingLeader.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    public abstract class WallLeader : SettingLeader
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WallLeader() : base() { } 
        #endregion
    }
}
