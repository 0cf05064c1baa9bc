/*
 * Gives the base checkbox a bool-typed Value and a Check rule that passes only when the box is
 * ticked, and otherwise shows a warning that begins with the control's label and returns false.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorreLia.Data;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface
{
    [ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
    public class CheckBox : CheckBoxBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CheckBox() { }

        /// <summary>
        /// Hides the object-typed base Value: reading converts the boxed Checked state through
        /// To&lt;bool&gt;, and writing hands the bool back to the base setter.
        /// </summary>
        [DefaultValue(false)]
        public new bool Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return base.Value.To<bool>(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set{ base.Value = value; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Check()
        {
            if (!Value)
            {
                _ = MessageBox.Warning(UserInterfaceExtention.GetLable(this) + "ࢄ⅕囖䚪蹩䤡죎");
                return false;
            }
            return true;
        }
        public new bool Checked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get{ return base.Checked; }
        }
    }
}
