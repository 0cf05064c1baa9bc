using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Clears ReadOnly so the box keeps a normal caret and selection, while OnKeyPress swallows
    /// typed characters.
    /// </summary>
    public class ReadOnlyVirtualBox : ReadOnlyBox
    {
        public ReadOnlyVirtualBox()
        {
            ReadOnly = false;
            this.BackColor = SystemColors.Control;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Base OnKeyPress is not called, so KeyPress handlers never run for this control.
            e.Handled = true;
        }
    }
}
