/*
 * A read-only box that swallows every key press, without raising KeyPress.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ReadOnlyVirtualBox : ReadOnlyBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e) { e.Handled = true; }
    }
}
