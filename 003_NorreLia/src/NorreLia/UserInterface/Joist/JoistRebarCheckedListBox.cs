/*
 * A checked list box that loads a fixed list of numbers into Values when the program runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Joist
{
    public partial class JoistRebarCheckedListBox : CheckedListBox
    {
        public JoistRebarCheckedListBox()
        {
            // Design time reports a different usage mode, so the designer never adds the preset
            // numbers.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
                this.Values.Add(4, 5, 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32);
        }
    }
}
