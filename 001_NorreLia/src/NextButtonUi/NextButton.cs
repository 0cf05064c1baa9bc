using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorreLia.UserInterface;

namespace NextButtonUi {
  /// <summary>
  /// This button is labelled Next, and its click goes to Wizard.GoNext on the wizard that hosts
  /// it.
  /// </summary>
  class NextButton : ButtonWizard {

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [ReadOnly(true)]
    public string NextButtonLabel { [MethodImpl(MethodImplOptions.NoInlining)] get { return "&Next >"; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnClick(EventArgs e) {
      base.OnClick(e);
      // base.OnClick runs first, so the base class's click handling comes before the wizard is
      // advanced.
      AdvanceWizard(Wizard);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AdvanceWizard(object wizard) {
      ((NorreLia.UserInterface.Wizard)wizard).GoNext();
    }
  }
}
