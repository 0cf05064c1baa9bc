/*
 * Text box whose value is typed as a string and which can refuse to be left empty.
 */
using NorreLia.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface
{
 public class TextBox : TextBoxBase
 {
  public TextBox() : base() { }
  [DefaultValue("")]
  public new string Value { get => base.Value.ToString(); set => base.Value = value; }
  public override bool Check()
  {
   // Only enabled, editable boxes with AllowNull off are checked; all others pass.
   if (Enabled && !ReadOnly && !AllowNull)
    if (Value == string.Empty)
    {
     // The warning names the box by its label and returns false, so callers can stop.
     MessageBox.Warning($"{this.GetLable()} could not be empty");
     return false;
    }
   return true;
  }

  [Browsable(false)]
  [DefaultValue(null)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public new string Text { get => base.Text; }
 }
}
