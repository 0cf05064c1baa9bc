using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorreLia.UserInterface;

namespace AdvanceButtonUi {
  /// <summary>
  /// This button is labelled Back, and its click goes to GoPrevious on the wizard.
  /// </summary>
  class AdvanceButton : ButtonWizard {

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public string AdvanceButtonLabel { [MethodImpl(MethodImplOptions.NoInlining)] get { return "< Back"; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClick(EventArgs e) {
      base.OnClick(e);
      // As with the other buttons, base.OnClick runs before the wizard call.
      MoveWizardBack(Wizard);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void MoveWizardBack(object wizard) {
      ((NorreLia.UserInterface.Wizard)wizard).GoPrevious();
    }
  }
}
