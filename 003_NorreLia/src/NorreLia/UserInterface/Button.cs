/*
 * Library-wide button type derived from the Windows Forms button, with no behaviour of its own.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class Button : System.Windows.Forms.Button
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Button()
        {
        }
    }
}
