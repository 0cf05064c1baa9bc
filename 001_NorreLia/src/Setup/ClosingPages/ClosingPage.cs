/*
 * Builds the last page of a setup wizard: one docked group box with a localized caption, and a
 * Next value of null. Static helpers take plain objects and cast them to Windows Forms types.
 */
using System;
using DockedGroupBoxUi;
using Resources2;
using NorreLia.UserInterface;

namespace Setup.ClosingPages
{
  class ClosingPage : WizardPage
  {
    private DockedGroupBox groupBox1;

    public override String Next
    {
      get
      {
        // This is the last page
        return null;
      }
    }

    /// <summary>
    /// Layout stays suspended while the box is added, and resuming with false applies the change
    /// without forcing an immediate layout pass.
    /// </summary>
    void InitializeComponent()
    {
      this.groupBox1 = new DockedGroupBox();
      SuspendPageLayout(this);
      // 
      // groupBox1
      //
      this.groupBox1.Text = Strings.Get(16068);
      // 
      // ClosingPage
      //
      AddControl(GetControls(this), this.groupBox1);
      ResumePageLayout(this, false);
    }

    internal static void SuspendPageLayout(object a)
    {
      ((System.Windows.Forms.Control)a).SuspendLayout();
    }

    internal static void SetText(object a, object b)
    {
      ((System.Windows.Forms.Control)a).Text = (string)b;
    }

    internal static object GetControls(object a)
    {
      return ((System.Windows.Forms.Control)a).Controls;
    }

    internal static void AddControl(object a, object b)
    {
      ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
    }

    internal static void ResumePageLayout(object a, bool b)
    {
      ((System.Windows.Forms.Control)a).ResumeLayout(b);
    }
  }
}
