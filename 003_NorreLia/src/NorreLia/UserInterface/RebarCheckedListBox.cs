/*
 * At run time only, fills Values with twelve integer sizes from 6 to 32, so designer instances
 * stay empty.
 */
using NorreLia.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class RebarCheckedListBox : CheckedListBox
    {
        public RebarCheckedListBox()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                UserInterfaceExtention.Add(Values, 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32);
            }
        }
    }
}
