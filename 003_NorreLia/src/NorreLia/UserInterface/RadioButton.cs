using System.ComponentModel;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Narrows Value to bool and hides the Checked setter, so code using this type must set Value
    /// instead.
    /// </summary>
    public class RadioButton : RadioButtonBase
    {
        public RadioButton()
        {
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether the control is checked.
        //
        // Returns:
        //     true if the control is checked; otherwise, false. The default value is false.
        [DefaultValue(false)]
        public new bool Value
        {
            get
            {
                return base.Value.To<bool>();
            }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Fails whenever the button is unchecked, even when disabled, and shows a warning using
        /// the control's label.
        /// </summary>
        public override bool Check()
        {
            if (!Value)
            {
                MessageBox.Warning(UserInterfaceExtention.GetLable(this) + " is not checked");
                return false;
            }
            return true;
        }

        public new bool Checked
        {
            get
            {
                return base.Checked;
            }
        }
    }
}
