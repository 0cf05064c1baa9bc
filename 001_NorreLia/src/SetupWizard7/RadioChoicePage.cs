/*
 * A wizard page shows two radio options in a group box and will not let the user continue until
 * one of them is picked. InitializeComponent builds the controls with layout suspended. The static
 * helpers at the bottom each cast an object-typed field to the control type they need and then set
 * or read one member. OnChecked checks both buttons through IsOptionChecked and raises a
 * resource-string warning when neither is set.
 */
using System.Drawing;
using System.Windows.Forms;
using NorreLia.UserInterface;
namespace SetupWizard7
{
	internal class RadioChoicePage : NorreLia.UserInterface.WizardPage
	{
		/// <summary>
		/// All four controls are held as object, so every use goes through a casting helper, and a
		/// wrong type only fails at run time.
		/// </summary>
		private object captionLabel;
		private object secondOptionButton;
		private object firstOptionButton;
		private object optionsGroupBox;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool OnChecked()
		{
			// The page blocks only when both buttons are off; which of the two is chosen makes no
			// difference here.
			if (!IsOptionChecked(secondOptionButton) && !IsOptionChecked(firstOptionButton))
			{
				// The method returns false straight after the warning, so base.OnChecked runs only
				// once an option is selected.
				ShowWarning(Resources2.Strings.o5WcDVaajB(18320));
				return false;
			}
			return base.OnChecked();
		}
		public override string Next
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The next page is found by type through the registry, the same for either choice.
				return WizardSetup2.WizardPageRegistry.FindPageName<SetupWizard4.OptionsWizardPage>();
			}
		}
		/// <summary>
		/// Both layouts are suspended before any child is added or sized, and the group box joins
		/// the page only after its own children are configured. Tab indices 8 and 9 put
		/// firstOptionButton (y=46) before secondOptionButton (y=69), following their order below
		/// the caption at y=22.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			optionsGroupBox = new DockedGroupBoxUi.DockedGroupBox();
			secondOptionButton = new NorreLia.UserInterface.RadioButton();
			firstOptionButton = new NorreLia.UserInterface.RadioButton();
			captionLabel = new NorreLia.UserInterface.Label();
			SuspendControlLayout(optionsGroupBox);
			SuspendPageLayout(this);
			AddControl(GetControls(optionsGroupBox), secondOptionButton);
			AddControl(GetControls(optionsGroupBox), firstOptionButton);
			AddControl(GetControls(optionsGroupBox), captionLabel);
			SetText(optionsGroupBox, Resources2.Strings.o5WcDVaajB(18396));
			SetAllowNull(secondOptionButton, true);
			SetAutoSize(secondOptionButton, true);
			SetLocation(secondOptionButton, new System.Drawing.Point(9, 69));
			SetControlName6(secondOptionButton, Resources2.Strings.o5WcDVaajB(18434));
			SetSize(secondOptionButton, new System.Drawing.Size(46, 17));
			SetTabIndex(secondOptionButton, 9);
			SetTabStop(secondOptionButton, true);
			SetText(secondOptionButton, Resources2.Strings.o5WcDVaajB(18488));
			SetUseVisualStyleBackColor(secondOptionButton, true);
			SetAllowNull(firstOptionButton, true);
			SetAutoSize(firstOptionButton, true);
			SetLocation(firstOptionButton, new System.Drawing.Point(9, 46));
			SetControlName6(firstOptionButton, Resources2.Strings.o5WcDVaajB(18500));
			SetSize(firstOptionButton, new System.Drawing.Size(61, 17));
			SetTabIndex(firstOptionButton, 8);
			SetTabStop(firstOptionButton, true);
			SetText(firstOptionButton, Resources2.Strings.o5WcDVaajB(18558));
			SetUseVisualStyleBackColor(firstOptionButton, true);
			SetAutoSize(captionLabel, true);
			SetLocation(captionLabel, new System.Drawing.Point(6, 22));
			SetControlName6(captionLabel, Resources2.Strings.o5WcDVaajB(13702));
			SetSize(captionLabel, new System.Drawing.Size(114, 13));
			SetText(captionLabel, Resources2.Strings.o5WcDVaajB(18574));
			AddControl(GetPageControls(this), optionsGroupBox);
			ResumeControlLayout(optionsGroupBox, false);
			PerformControlLayout(optionsGroupBox);
			ResumePageLayout(this, false);
		}
		/// <summary>
		/// This reads the NorreLia button's Value property rather than the Windows Forms Checked
		/// property.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsOptionChecked(object a) => ((NorreLia.UserInterface.RadioButton)a).Value;
		/// <summary>
		/// OnChecked ignores the dialog result that this returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static NorreLia.UserInterface.DialogResult ShowWarning(object a) { return NorreLia.UserInterface.MessageBox.Warning((string)a); }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a) => ((System.Windows.Forms.Control)a).SuspendLayout();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SuspendPageLayout(object a) => ((System.Windows.Forms.Control)a).SuspendLayout();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object a) => ((System.Windows.Forms.Control)a).Controls;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b) => ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetText(object a, object b) => ((System.Windows.Forms.Control)a).Text = (string)b;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowNull(object a, bool value) => ((NorreLia.UserInterface.RadioButtonBase)a).AllowNull = value;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object a, bool b) => ((System.Windows.Forms.Control)a).AutoSize = b;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(object a, System.Drawing.Point b) => ((System.Windows.Forms.Control)a).Location = b;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName6(object a, object b) => ((System.Windows.Forms.Control)a).Name = (string)b;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSize(object a, System.Drawing.Size b) => ((System.Windows.Forms.Control)a).Size = b;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object a, int b) => ((System.Windows.Forms.Control)a).TabIndex = b;
		/// <summary>
		/// The cast is to the Windows Forms RadioButton, so calling this with any control that is
		/// not one throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object a, bool b) => ((System.Windows.Forms.RadioButton)a).TabStop = b;
		/// <summary>
		/// The cast is to ButtonBase, so this helper only accepts button-derived controls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object a, bool b) => ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPageControls(object a) => ((System.Windows.Forms.Control)a).Controls;
		/// <summary>
		/// ResumeLayout(false) skips the pending layout pass, which is why InitializeComponent
		/// calls PerformControlLayout on the group box right after.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object a, bool b) => ((System.Windows.Forms.Control)a).ResumeLayout(b);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object a) => ((System.Windows.Forms.Control)a).PerformLayout();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumePageLayout(object a, bool b) => ((System.Windows.Forms.Control)a).ResumeLayout(b);
	}
}
