using System;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using NorreLia.UserInterface.Properties;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Allow numbers to be entered in a textbox.
    /// </summary>
    public abstract class NumericBox : TextBox
    {
        /// <summary>
        /// Gets or sets a value indicating whether make a negative value.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowNegative { get; set; } = true;

        /// <summary>
        /// Gets or sets a value indicating whether make a 0 value.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowZero { get; set; }

        protected internal bool AllowDecimalSeparator = false;

        /// <summary>
        /// Rejects any key that is not a digit, one decimal separator, one leading negative sign or
        /// backspace; rejected keys are marked handled so they never reach the text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Separator and sign are read from the current culture on every key press, so a
            // culture using a comma as the decimal separator accepts a comma instead of a period.
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeperator = (string)nfi.NumberDecimalSeparator;
            string groupSeperator = (string)nfi.NumberGroupSeparator;
            string negativeSign = (string)nfi.NegativeSign;

            char kChar = e.KeyChar;
            string kCharStr = kChar.ToString();
            bool isDContainsNumber = Char.IsDigit(e.KeyChar);

            if (isDContainsNumber == false)
            {
                if (AllowDecimalSeparator == true)
                {
                    // A separator is only allowed when the subclass enables it and the text holds
                    // none yet, e.g. "3.1" rejects a second ".".
                    if ((kCharStr.Equals(decimalSeperator) == true) && (this.Text.Contains(decimalSeperator) == false))
                    {
                        return;
                    }
                }
                if (AllowNegative == true)
                {
                    // The minus sign is accepted only at position 0 and only once; typing "-"
                    // after "12" is rejected.
                    if ((kCharStr.Equals(negativeSign) == true) && (this.SelectionStart == 0) && (this.Text.Contains(negativeSign) == false))
                    {
                        return;
                    }
                }
                // Character 8 is backspace; it must pass so the user can delete text.
                if (e.KeyChar == 8) // Backspace
                {
                    return;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks the numeric box.
        /// 
        /// Shows a message if the box is editable and a zero value is entered while null and zero values are not allowed.
        /// </summary>
        /// <returns></returns>
        public override bool Check()
        {
            bool isInvalid;
            if (base.Check() == false)
            {
                isInvalid = true;
            }
            else if (Enabled == true && ReadOnly == false && AllowNull == false && AllowZero == false && Value != string.Empty && Value == "0")
            {
                MessageBox.Warning(this.GetLable() + Language.strWrongValue);
                isInvalid = true;
            }
            else
            {
                isInvalid = false;
            }
            return isInvalid == false;
        }
    }
}
