/*
 * Box that Windows treats as editable, not ReadOnly, but that blocks user edits in the overrides
 * below. It keeps the Control back color, and code can still assign Text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    public class ReadOnlyVirtualBox : ReadOnlyBox
    {
        public ReadOnlyVirtualBox()
        {
            ReadOnly = false;
            this.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Marks every typed character, Backspace included, as handled and skips the base call, so
        /// no character is inserted and none deletes text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Delete (which also covers the Shift+Delete cut) and Shift+Insert paste do not arrive
            // as characters, so they are stopped here.
            if (e.KeyCode == Keys.Delete || (e.Shift && e.KeyCode == Keys.Insert))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Drops cut, paste and clear messages, such as those sent by the context menu, before the
        /// native control acts on them.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_CUT = 0x0300;
            const int WM_PASTE = 0x0302;
            const int WM_CLEAR = 0x0303;
            if (m.Msg == WM_CUT || m.Msg == WM_PASTE || m.Msg == WM_CLEAR)
            {
                return;
            }
            base.WndProc(ref m);
        }
    }
}
