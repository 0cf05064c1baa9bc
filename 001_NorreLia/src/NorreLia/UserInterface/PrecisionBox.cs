/*
 * A combo box preset with five choices, 0 to 4, giving the number of decimal places to show.
 */
using NorreLia.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class PrecisionBox : ComboBox
    {
        /// <summary>
        /// Each read builds a new ListValue, so repeated reads never return the same instance.
        /// </summary>
        public static ListValue ListItemZero { get { ListValue value = new ListValue(); value.Value = 0; value.Display = "0: 小数点以下精度を実施しない"; return value; } }

        public static ListValue ListItemOne { get { ListValue value = new ListValue(); value.Value = 1; value.Display = "1: 小数点以下 1 桁を表示"; return value; } }

        public static ListValue ListItemTwo { get { ListValue value = new ListValue(); value.Value = 2; value.Display = "2: 小数点以下 2 桁を表示"; return value; } }

        public static ListValue ListItemThree { get { ListValue value = new ListValue(); value.Value = 3; value.Display = "3: 小数点以下 3 桁を表示"; return value; } }

        public static ListValue ListItemFour { get { ListValue value = new ListValue(); value.Value = 4; value.Display = "4: 小数点以下 4 桁を表示"; return value; } }

        private void Setup()
        {
            // Fills the list only at run time, and leaves it untouched in the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Runtime)
                return;
            // The added entries run from zero to four digits, in ascending order.
            UserInterfaceExtention.Add(Values, new object[0]);
            Values.Add(ListItemZero);
            Values.Add(ListItemOne);
            Values.Add(ListItemTwo);
            Values.Add(ListItemThree);
            Values.Add(ListItemFour);
        }
    }
}
