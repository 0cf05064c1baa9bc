/*
 * Narrows the inherited object Value to a Boolean, and makes Check fail with a warning while the
 * box is unchecked.
 */
using NorreLia.Data;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface {
  [ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
  public class CheckBox : CheckBoxBase {

    public CheckBox() {
    }

    [DefaultValue(false)]
    public new Boolean Value {
      get {
        return base.Value.To<Boolean>();
      }
      set {
        base.Value = value;
      }
    }

    /// <summary>
    /// Acts as a required-field test: an unchecked box shows the warning and returns false, so the
    /// caller can stop.
    /// </summary>
    public override bool Check() {
      if(!Value) {
        MessageBox.Warning(UserInterfaceExtention.GetLable(this)  + " is not checked");
        return false;
      }
      return true;
    }

    public new Boolean Checked {
      get {
        return base.Checked;
      }
    }

  }
}
