using System.Windows.Forms;

namespace NorreLia.UserInterface.Joist
{
    public class JoistRebarCheckedListBox : CheckedListBox
    {
        /// <summary>
        /// Instantiates a new checklist box of joist diameters
        /// </summary>
        public JoistRebarCheckedListBox()
        {
            // The form designer reports DesignTime here, so the standard bar sizes are added only
            // when the program actually runs.
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Runtime)
            {
                Values.Add(4, 5, 6, 8, 10, 12, 14, 16, 18, 20, 22, 25, 28, 32);
            }
        }
    }
}
