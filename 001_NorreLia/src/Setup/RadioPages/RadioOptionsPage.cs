/*
 * Builds a wizard page whose docked group box holds a caption label and three localized radio
 * buttons, and finishes the wizard when its action runs. Next returns whatever WizardPage.Action
 * holds, cast to string. Setup steps go through static helpers that take plain objects and cast
 * them to Windows Forms or NorreLia types, so a wrong argument type fails only at run time with
 * InvalidCastException.
 */
using System;
using DockedGroupBoxUi;
using Resources2;
using NorreLia.UserInterface;

namespace Setup.RadioPages
{
  internal class RadioOptionsPage : WizardPage
  {
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private Label label1;
    private DockedGroupBox groupBox1;

    public override String Next
    {
      get
      {
        // A null Action gives a null Next; a value that is not a string throws
        // InvalidCastException at the cast.
        return (string)GetAction();
      }
    }

    public override void OnAction()
    {
      // The base handling runs first, then the page's Wizard is told to finish, so this page ends
      // the flow.
      base.OnAction();
      FinishWizard(Wizard);
    }

    /// <summary>
    /// Tab order differs from declaration order: radioButton3 sits highest at y 46 with TabIndex 0,
    /// then radioButton1 at 72 and radioButton2 at 98, so keyboard focus moves top to bottom.
    /// </summary>
    void InitializeComponent()
    {
      this.groupBox1 = new DockedGroupBox();
      this.radioButton1 = new RadioButton();
      this.radioButton2 = new RadioButton();
      this.radioButton3 = new RadioButton();
      this.label1 = new Label();
      this.groupBox1.SuspendLayout();
      SuspendOptionsLayout(this);
      // 
      // groupBox1
      // 
      AddControl(GetControls(this.groupBox1), this.radioButton1);
      AddControl(GetControls(this.groupBox1), this.radioButton2);
      AddControl(GetControls(this.groupBox1), this.radioButton3);
      AddControl(GetControls(this.groupBox1), this.label1);
      SetText(this.groupBox1, Strings.Get(15752));
      // 
      // radioButton1
      //
      this.radioButton1.AllowNull = true;
      this.radioButton1.AutoSize = true;
      this.radioButton1.Location = new global::System.Drawing.Point(9, 72);
      this.radioButton1.Name = Strings.Get(15784);
      this.radioButton1.Size = new global::System.Drawing.Size(79, 17);
      this.radioButton1.TabIndex = 1;
      this.radioButton1.TabStop = true;
      this.radioButton1.Text = Strings.Get(15834);
      this.radioButton1.UseVisualStyleBackColor = true;
      // 
      // radioButton2
      // 
      this.radioButton2.AllowNull = true;
      this.radioButton2.AutoSize = true;
      this.radioButton2.Location = new global::System.Drawing.Point(9, 98);
      this.radioButton2.Name = Strings.Get(15858);
      this.radioButton2.Size = new global::System.Drawing.Size(77, 17);
      this.radioButton2.TabIndex = 2;
      this.radioButton2.TabStop = true;
      this.radioButton2.Text = Strings.Get(15910);
      this.radioButton2.UseVisualStyleBackColor = true;
      // 
      // radioButton3
      //
      this.radioButton3.AllowNull = true;
      this.radioButton3.AutoSize = true;
      this.radioButton3.Location = new global::System.Drawing.Point(9, 46);
      this.radioButton3.Name = Strings.Get(15936);
      this.radioButton3.Size = new global::System.Drawing.Size(88, 17);
      this.radioButton3.TabIndex = 0;
      this.radioButton3.TabStop = true;
      this.radioButton3.Text = Strings.Get(15990);
      this.radioButton3.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new global::System.Drawing.Point(6, 22);
      this.label1.Name = Strings.Get(12220);
      this.label1.Size = new global::System.Drawing.Size(110, 13);
      this.label1.Text = Strings.Get(16018);
      // 
      // RadioOptionsPage
      // 
      AddControl(GetChildControls(this), this.groupBox1);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ResumeOptionsLayout(this, false);
    }

    internal static object GetAction()
    {
      return WizardPage.Action;
    }

    /// <summary>
    /// Throws InvalidCastException unless the argument is a NorreLia Wizard.
    /// </summary>
    internal static void FinishWizard(object a)
    {
      ((NorreLia.UserInterface.Wizard)a).Finish();
    }

    internal static void SuspendControlLayout(object a)
    {
      ((System.Windows.Forms.Control)a).SuspendLayout();
    }

    internal static void SuspendOptionsLayout(object a)
    {
      ((System.Windows.Forms.Control)a).SuspendLayout();
    }

    internal static object GetControls(object a)
    {
      return ((System.Windows.Forms.Control)a).Controls;
    }

    internal static void AddControl(object a, object b)
    {
      ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
    }

    internal static void SetText(object a, object b)
    {
      ((System.Windows.Forms.Control)a).Text = (string)b;
    }

    internal static void SetAllowNull(object a, bool value)
    {
      ((RadioButtonBase)a).AllowNull = value;
    }

    internal static void SetAutoSize(object a, bool b)
    {
      ((System.Windows.Forms.Control)a).AutoSize = b;
    }

    internal static void SetLocation(object a, global::System.Drawing.Point b)
    {
      ((System.Windows.Forms.Control)a).Location = b;
    }

    internal static void SetName(object a, object b)
    {
      ((System.Windows.Forms.Control)a).Name = (string)b;
    }

    internal static void SetSize(object a, global::System.Drawing.Size b)
    {
      ((System.Windows.Forms.Control)a).Size = b;
    }

    internal static void SetTabIndex(object a, int b)
    {
      ((System.Windows.Forms.Control)a).TabIndex = b;
    }

    internal static void SetTabStop(object a, bool b)
    {
      ((System.Windows.Forms.RadioButton)a).TabStop = b;
    }

    internal static void SetUseVisualStyleBackColor(object a, bool b)
    {
      ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
    }

    internal static object GetChildControls(object a)
    {
      return ((System.Windows.Forms.Control)a).Controls;
    }

    internal static void ResumeControlLayout(object a, bool b)
    {
      ((System.Windows.Forms.Control)a).ResumeLayout(b);
    }

    internal static void PerformControlLayout(object a)
    {
      ((System.Windows.Forms.Control)a).PerformLayout();
    }

    /// <summary>
    /// Called with false only after the group box's own layout has been resumed and performed, so
    /// the inner controls are placed before the page resumes.
    /// </summary>
    internal static void ResumeOptionsLayout(object a, bool b)
    {
      ((System.Windows.Forms.Control)a).ResumeLayout(b);
    }
  }
}
