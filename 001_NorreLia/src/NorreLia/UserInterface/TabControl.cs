/*
 * Tab control that turns on double buffering when it is constructed.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class TabControl : System.Windows.Forms.TabControl
    {
        public TabControl()
        {
            DoubleBuffered = true;
        }
    }
}
