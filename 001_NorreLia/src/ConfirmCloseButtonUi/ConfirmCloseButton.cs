/*
 * A wizard button labelled QUIT. After the base click handling, it asks a yes/no question and
 * closes the hosting wizard only when the answer is Yes. The helpers take object arguments and
 * cast them, so the wizard must be a Windows Forms Form.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorreLia.UserInterface;

namespace ConfirmCloseButtonUi {
  class ConfirmCloseButton : ButtonWizard {

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public string ButtonLabel { [MethodImpl(MethodImplOptions.NoInlining)] get { return "QUIT"; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClick(EventArgs e) {
      base.OnClick(e);
      DialogResult result = AskConfirmation("Are you sure you want to exit the wizard?");
      // Any result other than Yes returns early and leaves the wizard open.
      if (result != NorreLia.UserInterface.DialogResult.Yes) {
        return;
      }
      CloseForm(Wizard);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DialogResult AskConfirmation(object message) {
      return MessageBox.Question((string)message);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CloseForm(object form) {
      ((System.Windows.Forms.Form)form).Close();
    }
  }
}
