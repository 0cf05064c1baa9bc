/*
 * Supplies SettingCircle with one fixed label, "Shear Wall Axis Circle", returned by Display. The
 * DebuggerDisplay attribute makes the debugger show that same string for each instance.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace NorreLia.Application.Setting
{
    [DebuggerDisplay("{Display}")]
    public sealed class ShWallAxisCircle : SettingCircle
    {
        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallAxisCircle() : base()
        {
        }       
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Axis Circle"; }
        }
        #endregion
    }
}
