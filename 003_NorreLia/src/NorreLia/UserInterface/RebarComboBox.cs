/*
 * At run time only, fills Values with the same twelve sizes as strings, "6" to "32"; designer
 * instances stay empty.
 */
using NorreLia.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class RebarComboBox : ComboBox
    {
        public RebarComboBox()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                UserInterfaceExtention.Add(Values, "6", "8", "10", "12", "14", "16", "18", "20", "22", "25", "28", "32");
            }
        }
    }
}
