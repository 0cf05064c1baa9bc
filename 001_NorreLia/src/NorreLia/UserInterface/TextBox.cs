/*
 * A text box whose value is handled as a string, with a check that shows a warning and fails when
 * the box is editable and empty but AllowNull is false.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class TextBox : TextBoxBase
    {
        [DefaultValue("")]
        public new string Value
        {
            get { return base.Value.ToString(); }
            set { base.Value = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [Browsable(false)]
        public new string Text => (string)base.Text;

        #region Check
        public override bool Check()
        {
            // Read-only or disabled boxes skip validation and always pass.
            if (ReadOnly || !Enabled)
                return true;

            // Passes when there is text or AllowNull is set. Otherwise it warns using the
            // control's label and returns false.
            if (Value == string.Empty && !AllowNull)
            {
                MessageBox.Warning(this.GetLable() + @" را وارد کنید.");
                return false;
            }
            else
                return true;
        }
        #endregion
    }
}
