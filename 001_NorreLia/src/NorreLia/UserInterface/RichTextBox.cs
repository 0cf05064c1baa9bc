/*
 * Turns RichTextBoxBase into a string-valued text box that can check itself, and hides the
 * inherited Text from the designer behind a read-only property.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class RichTextBox : RichTextBoxBase
    {
        public RichTextBox() : base()
        {
        }

        [DefaultValue("")]
        new public string Value { get => base.Value.ToString(); set => base.Value = value; }

        public override bool Check()
        {
            bool success = true;
            string labelText;
            // Only exactly empty text fails, so whitespace-only text passes, and a disabled,
            // read-only or nullable box is never flagged.
            if (Enabled && !ReadOnly && !AllowNull && Value == string.Empty)
            {
                // The warning is the control's label followed by a message saying the field must
                // not be empty.
                labelText = this.GetLable() + " không được để trống";
                MessageBox.Warning(labelText);
                success = false;
            }
            return success;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        new public string Text => base.Text;
    }
}
