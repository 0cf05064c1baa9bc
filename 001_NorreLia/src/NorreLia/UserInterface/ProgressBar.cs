/*
 * A progress bar that paints through an off-screen buffer.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ProgressBar : System.Windows.Forms.ProgressBar
    {
        public ProgressBar()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
