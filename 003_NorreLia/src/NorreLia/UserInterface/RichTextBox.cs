/*
 * Rich text box whose Value is typed as string and whose Text is read-only here, so callers set
 * content through Value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface
{
    public class RichTextBox : RichTextBoxBase
    {
        public RichTextBox()
        {
        }

        [DefaultValue("")]
        public new string Value
        {
            get
            {
                return base.Value.ToString();
            }
            set
            {
                base.Value = value;
            }
        }

        public override bool Check()
        {
            // Validation applies only to an enabled, editable box whose AllowNull is false, which
            // is the base default. Text of a single space is not empty, so it passes.
            if (this.Enabled && !ReadOnly && !AllowNull)
            {
                if (Value == string.Empty)
                {
                    MessageBox.Warning(UserInterfaceExtention.GetLable(this) + " could not be empty");
                    return false;
                }
            }

            return true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [Browsable(false)]
        public new string Text { get { return base.Text; } }
    }
}
