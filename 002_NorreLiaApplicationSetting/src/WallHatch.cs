/*
 * Abstract hatch base that adds no members to SettingHatch. Its DebuggerDisplay attribute makes
 * the debugger label instances with the Display value that concrete subclasses override.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application.Setting
{
    [DebuggerDisplay("{Display}")]
    public abstract class WallHatch : SettingHatch
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WallHatch() : base()
        {
        }     
        #endregion   
    }
}
