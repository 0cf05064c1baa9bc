/*
 * Runs a wizard page with four checkbox and combo box pairs inside a docked group box. OnStart
 * fills each combo with strings from Resources2.Strings, ties each combo to its checkbox through
 * Binder, and subscribes OnOptionChanged so that a combo's AllowNull follows its checkbox.
 * OnChecked lets the wizard advance only when at least one checkbox Value is true, and Next names
 * RadioChoicePage as the following page. The controls are held in object fields, so the static
 * helpers cast them and forward to the real control members.
 */
using DockedGroupBoxUi;
using NorreLia.UserInterface;
using SetupWizard5;
using System.Drawing;
using System.Windows.Forms;
using WizardSetup2;
using CheckBox = NorreLia.UserInterface.CheckBox;
using ComboBox = NorreLia.UserInterface.ComboBox;
using DialogResult = NorreLia.UserInterface.DialogResult;
using Label = NorreLia.UserInterface.Label;
using MessageBox = NorreLia.UserInterface.MessageBox;

namespace Wizard2
{
	internal class OptionsWizardPage : WizardPage
	{
		public override void OnStart()
		{
			base.OnStart();
			// The first two combos get two choices and the last two get three, with the same first
			// two entries in all four; Values is cast to the Windows Forms ObjectCollection so the
			// extension Add can take it.
			UserInterfaceExtention.Add((System.Windows.Forms.ComboBox.ObjectCollection)OptionsWizardPage.GetComboValues(this.option1ComboBox), new object[] { Resources2.Strings.o5WcDVaajB(19076), Resources2.Strings.o5WcDVaajB(84) });
			UserInterfaceExtention.Add((System.Windows.Forms.ComboBox.ObjectCollection)OptionsWizardPage.GetComboValues(this.option2ComboBox), new object[] { Resources2.Strings.o5WcDVaajB(19076), Resources2.Strings.o5WcDVaajB(84) });
			UserInterfaceExtention.Add((System.Windows.Forms.ComboBox.ObjectCollection)OptionsWizardPage.GetComboValues(this.option3ComboBox), new object[] { Resources2.Strings.o5WcDVaajB(19076), Resources2.Strings.o5WcDVaajB(84), Resources2.Strings.o5WcDVaajB(19086) });
			UserInterfaceExtention.Add((System.Windows.Forms.ComboBox.ObjectCollection)OptionsWizardPage.GetComboValues(this.option4ComboBox), new object[] { Resources2.Strings.o5WcDVaajB(19076), Resources2.Strings.o5WcDVaajB(84), Resources2.Strings.o5WcDVaajB(19086) });
			// Each pair is passed to Binder.Bind with the same two strings; only the combo and
			// checkbox differ from line to line.
			OptionsWizardPage.BindControl(this.option1ComboBox, Resources2.Strings.o5WcDVaajB(19098), this.option1CheckBox, Resources2.Strings.o5WcDVaajB(19116));
			OptionsWizardPage.BindControl(this.option2ComboBox, Resources2.Strings.o5WcDVaajB(19098), this.option2CheckBox, Resources2.Strings.o5WcDVaajB(19116));
			OptionsWizardPage.BindControl(this.option3ComboBox, Resources2.Strings.o5WcDVaajB(19098), this.option3CheckBox, Resources2.Strings.o5WcDVaajB(19116));
			OptionsWizardPage.BindControl(this.option4ComboBox, Resources2.Strings.o5WcDVaajB(19098), this.option4CheckBox, Resources2.Strings.o5WcDVaajB(19116));
			IControl[] checkBoxes = new IControl[]
			{
				(IControl)this.option1CheckBox,
				(IControl)this.option2CheckBox,
				(IControl)this.option3CheckBox,
				(IControl)this.option4CheckBox
			};
			// One handler serves all four checkboxes, so a change to any of them recomputes every
			// combo's AllowNull.
			Binder.Bind(new ValueChangedEventHandler(this.OnOptionChanged), checkBoxes);
		}

		public override bool OnChecked()
		{
			bool result;
			// Reads Value, not Checked; the base check runs only when at least one of the four is
			// true.
			if (OptionsWizardPage.GetCheckBoxValue(this.option2CheckBox) || OptionsWizardPage.GetCheckBoxValue(this.option1CheckBox) || OptionsWizardPage.GetCheckBoxValue(this.option3CheckBox) || OptionsWizardPage.GetCheckBoxValue(this.option4CheckBox))
			{
				result = base.OnChecked();
			}
			else
			{
				// The dialog result is ignored, and returning false keeps the wizard on this page.
				OptionsWizardPage.ShowWarning(Resources2.Strings.o5WcDVaajB(19134));
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Each helper casts its object argument to the expected control type, so a field holding
		/// another type throws InvalidCastException.
		/// </summary>
		internal static object GetComboValues(object A_0)
		{
			return ((ComboBox)A_0).Values;
		}

		internal static void BindControl(object A_0, object A_1, object A_2, object A_3)
		{
			Binder.Bind((Control)A_0, (string)A_1, A_2, (string)A_3);
		}

		internal static bool GetCheckBoxValue(object A_0)
		{
			return ((CheckBox)A_0).Value;
		}

		internal static DialogResult ShowWarning(object A_0)
		{
			return MessageBox.Warning((string)A_0);
		}

		/// <summary>
		/// This and BeginParentLayout do the same thing; InitializeComponent calls them on the
		/// group box and on the page, and resumes both at its end.
		/// </summary>
		internal static void BeginControlLayout(object A_0)
		{
			((Control)A_0).SuspendLayout();
		}

		internal static void BeginParentLayout(object A_0)
		{
			((Control)A_0).SuspendLayout();
		}

		internal static object GetControls(object A_0)
		{
			return ((Control)A_0).Controls;
		}

		internal static void AddControlTo(object A_0, object A_1)
		{
			((Control.ControlCollection)A_0).Add((Control)A_1);
		}

		internal static void SetText(object A_0, object A_1)
		{
			((Control)A_0).Text = (string)A_1;
		}

		internal static void SetCheckBoxAllowNull(object A_0, bool A_1)
		{
			((CheckBoxBase)A_0).AllowNull = A_1;
		}

		internal static void SetAutoSize(object A_0, bool A_1)
		{
			((Control)A_0).AutoSize = A_1;
		}

		internal static void SetLocation(object A_0, Point A_1)
		{
			((Control)A_0).Location = A_1;
		}

		internal static void SetName(object A_0, object A_1)
		{
			((Control)A_0).Name = (string)A_1;
		}

		internal static void SetSize(object A_0, Size A_1)
		{
			((Control)A_0).Size = A_1;
		}

		internal static void SetTabIndex(object A_0, int A_1)
		{
			((Control)A_0).TabIndex = A_1;
		}

		internal static void SetUseVisualStyleBackColor(object A_0, bool A_1)
		{
			((ButtonBase)A_0).UseVisualStyleBackColor = A_1;
		}

		internal static void SetComboBoxAllowNull(object A_0, bool A_1)
		{
			((ComboBoxBase)A_0).AllowNull = A_1;
		}

		internal static void SetFormattingEnabled(object A_0, bool A_1)
		{
			((ListControl)A_0).FormattingEnabled = A_1;
		}

		internal static void SetLabel(object A_0, object A_1)
		{
			((ComboBoxBase)A_0).Label = (string)A_1;
		}

		/// <summary>
		/// Same as GetControls.
		/// </summary>
		internal static object GetChildControls(object A_0)
		{
			return ((Control)A_0).Controls;
		}

		internal static void ResumeControlLayout(object A_0, bool A_1)
		{
			((Control)A_0).ResumeLayout(A_1);
		}

		internal static void PerformControlLayout(object A_0)
		{
			((Control)A_0).PerformLayout();
		}

		internal static void ResumeParentLayout(object A_0, bool A_1)
		{
			((Control)A_0).ResumeLayout(A_1);
		}

		/// <summary>
		/// OnOptionChanged uses Checked through this helper, while OnChecked uses Value through
		/// GetCheckBoxValue.
		/// </summary>
		internal static bool GetCheckBoxChecked(object A_0)
		{
			return ((CheckBox)A_0).Checked;
		}

		public override string Next
		{
			get
			{
				return WizardPageRegistry.FindPageName<RadioChoicePage>();
			}
		}

		/// <summary>
		/// Checkboxes sit at x=9 and combos at x=95, in rows 27 pixels apart from y=73 (option1) to
		/// y=154 (option4). Tab order alternates checkbox then combo, 0 and 1 for option1 up to 6
		/// and 7 for option4. The group box is added to the page last, before layout resumes.
		/// </summary>
		private void InitializeComponent()
		{
			this.optionsGroupBox = new DockedGroupBox();
			this.option4CheckBox = new CheckBox();
			this.option3CheckBox = new CheckBox();
			this.option2CheckBox = new CheckBox();
			this.option1CheckBox = new CheckBox();
			this.option4ComboBox = new ComboBox();
			this.option3ComboBox = new ComboBox();
			this.option2ComboBox = new ComboBox();
			this.option1ComboBox = new ComboBox();
			this.descriptionLabel = new Label();
			this.titleLabel = new Label();
			OptionsWizardPage.BeginControlLayout(this.optionsGroupBox);
			OptionsWizardPage.BeginParentLayout(this);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option4CheckBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option3CheckBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option2CheckBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option1CheckBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option4ComboBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option3ComboBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option2ComboBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.option1ComboBox);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.descriptionLabel);
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetControls(this.optionsGroupBox), this.titleLabel);
			OptionsWizardPage.SetText(this.optionsGroupBox, Resources2.Strings.o5WcDVaajB(19220));
			OptionsWizardPage.SetCheckBoxAllowNull(this.option4CheckBox, true);
			OptionsWizardPage.SetAutoSize(this.option4CheckBox, true);
			OptionsWizardPage.SetLocation(this.option4CheckBox, new Point(9, 154));
			OptionsWizardPage.SetName(this.option4CheckBox, Resources2.Strings.o5WcDVaajB(19280));
			OptionsWizardPage.SetSize(this.option4CheckBox, new Size(80, 17));
			OptionsWizardPage.SetTabIndex(this.option4CheckBox, 6);
			OptionsWizardPage.SetText(this.option4CheckBox, Resources2.Strings.o5WcDVaajB(19320));
			OptionsWizardPage.SetUseVisualStyleBackColor(this.option4CheckBox, true);
			OptionsWizardPage.SetCheckBoxAllowNull(this.option3CheckBox, true);
			OptionsWizardPage.SetAutoSize(this.option3CheckBox, true);
			OptionsWizardPage.SetLocation(this.option3CheckBox, new Point(9, 127));
			OptionsWizardPage.SetName(this.option3CheckBox, Resources2.Strings.o5WcDVaajB(19344));
			OptionsWizardPage.SetSize(this.option3CheckBox, new Size(73, 17));
			OptionsWizardPage.SetTabIndex(this.option3CheckBox, 4);
			OptionsWizardPage.SetText(this.option3CheckBox, Resources2.Strings.o5WcDVaajB(19382));
			OptionsWizardPage.SetUseVisualStyleBackColor(this.option3CheckBox, true);
			OptionsWizardPage.SetCheckBoxAllowNull(this.option2CheckBox, true);
			OptionsWizardPage.SetAutoSize(this.option2CheckBox, true);
			OptionsWizardPage.SetLocation(this.option2CheckBox, new Point(9, 100));
			OptionsWizardPage.SetName(this.option2CheckBox, Resources2.Strings.o5WcDVaajB(19406));
			OptionsWizardPage.SetSize(this.option2CheckBox, new Size(77, 17));
			OptionsWizardPage.SetTabIndex(this.option2CheckBox, 2);
			OptionsWizardPage.SetText(this.option2CheckBox, Resources2.Strings.o5WcDVaajB(19444));
			OptionsWizardPage.SetUseVisualStyleBackColor(this.option2CheckBox, true);
			OptionsWizardPage.SetCheckBoxAllowNull(this.option1CheckBox, true);
			OptionsWizardPage.SetAutoSize(this.option1CheckBox, true);
			OptionsWizardPage.SetLocation(this.option1CheckBox, new Point(9, 73));
			OptionsWizardPage.SetName(this.option1CheckBox, Resources2.Strings.o5WcDVaajB(19468));
			OptionsWizardPage.SetSize(this.option1CheckBox, new Size(56, 17));
			OptionsWizardPage.SetTabIndex(this.option1CheckBox, 0);
			OptionsWizardPage.SetText(this.option1CheckBox, Resources2.Strings.o5WcDVaajB(19498));
			OptionsWizardPage.SetUseVisualStyleBackColor(this.option1CheckBox, true);
			OptionsWizardPage.SetComboBoxAllowNull(this.option4ComboBox, true);
			OptionsWizardPage.SetFormattingEnabled(this.option4ComboBox, true);
			OptionsWizardPage.SetLabel(this.option4ComboBox, Resources2.Strings.o5WcDVaajB(19512));
			OptionsWizardPage.SetLocation(this.option4ComboBox, new Point(95, 152));
			OptionsWizardPage.SetName(this.option4ComboBox, Resources2.Strings.o5WcDVaajB(19554));
			OptionsWizardPage.SetSize(this.option4ComboBox, new Size(121, 21));
			OptionsWizardPage.SetTabIndex(this.option4ComboBox, 7);
			OptionsWizardPage.SetComboBoxAllowNull(this.option3ComboBox, true);
			OptionsWizardPage.SetFormattingEnabled(this.option3ComboBox, true);
			OptionsWizardPage.SetLabel(this.option3ComboBox, Resources2.Strings.o5WcDVaajB(19586));
			OptionsWizardPage.SetLocation(this.option3ComboBox, new Point(95, 125));
			OptionsWizardPage.SetName(this.option3ComboBox, Resources2.Strings.o5WcDVaajB(19628));
			OptionsWizardPage.SetSize(this.option3ComboBox, new Size(121, 21));
			OptionsWizardPage.SetTabIndex(this.option3ComboBox, 5);
			OptionsWizardPage.SetComboBoxAllowNull(this.option2ComboBox, true);
			OptionsWizardPage.SetFormattingEnabled(this.option2ComboBox, true);
			OptionsWizardPage.SetLabel(this.option2ComboBox, Resources2.Strings.o5WcDVaajB(19658));
			OptionsWizardPage.SetLocation(this.option2ComboBox, new Point(95, 98));
			OptionsWizardPage.SetName(this.option2ComboBox, Resources2.Strings.o5WcDVaajB(19700));
			OptionsWizardPage.SetSize(this.option2ComboBox, new Size(121, 21));
			OptionsWizardPage.SetTabIndex(this.option2ComboBox, 3);
			OptionsWizardPage.SetComboBoxAllowNull(this.option1ComboBox, true);
			OptionsWizardPage.SetFormattingEnabled(this.option1ComboBox, true);
			OptionsWizardPage.SetLabel(this.option1ComboBox, Resources2.Strings.o5WcDVaajB(19730));
			OptionsWizardPage.SetLocation(this.option1ComboBox, new Point(95, 71));
			OptionsWizardPage.SetName(this.option1ComboBox, Resources2.Strings.o5WcDVaajB(19762));
			OptionsWizardPage.SetSize(this.option1ComboBox, new Size(121, 21));
			OptionsWizardPage.SetTabIndex(this.option1ComboBox, 1);
			OptionsWizardPage.SetAutoSize(this.descriptionLabel, true);
			OptionsWizardPage.SetLocation(this.descriptionLabel, new Point(6, 48));
			OptionsWizardPage.SetName(this.descriptionLabel, Resources2.Strings.o5WcDVaajB(19784));
			OptionsWizardPage.SetSize(this.descriptionLabel, new Size(216, 13));
			OptionsWizardPage.SetText(this.descriptionLabel, Resources2.Strings.o5WcDVaajB(19810));
			OptionsWizardPage.SetAutoSize(this.titleLabel, true);
			OptionsWizardPage.SetLocation(this.titleLabel, new Point(6, 22));
			OptionsWizardPage.SetName(this.titleLabel, Resources2.Strings.o5WcDVaajB(17160));
			OptionsWizardPage.SetSize(this.titleLabel, new Size(206, 13));
			OptionsWizardPage.SetText(this.titleLabel, Resources2.Strings.o5WcDVaajB(19898));
			OptionsWizardPage.AddControlTo(OptionsWizardPage.GetChildControls(this), this.optionsGroupBox);
			OptionsWizardPage.ResumeControlLayout(this.optionsGroupBox, false);
			OptionsWizardPage.PerformControlLayout(this.optionsGroupBox);
			OptionsWizardPage.ResumeParentLayout(this, false);
		}

		/// <summary>
		/// AllowNull is the inverse of Checked; for example, checking option1 sets
		/// option1ComboBox.AllowNull to false, and unchecking restores true, the value
		/// InitializeComponent starts with.
		/// </summary>
		private void OnOptionChanged(object A_0, ValueChangedArgs A_1)
		{
			OptionsWizardPage.SetComboBoxAllowNull(this.option2ComboBox, !OptionsWizardPage.GetCheckBoxChecked(this.option2CheckBox));
			OptionsWizardPage.SetComboBoxAllowNull(this.option3ComboBox, !OptionsWizardPage.GetCheckBoxChecked(this.option3CheckBox));
			OptionsWizardPage.SetComboBoxAllowNull(this.option4ComboBox, !OptionsWizardPage.GetCheckBoxChecked(this.option4CheckBox));
			OptionsWizardPage.SetComboBoxAllowNull(this.option1ComboBox, !OptionsWizardPage.GetCheckBoxChecked(this.option1CheckBox));
		}

		/// <summary>
		/// Typed object, so every access goes through the casting helpers above.
		/// </summary>
		private object titleLabel;

		private object descriptionLabel;

		private object option4ComboBox;

		private object option3ComboBox;

		private object option2ComboBox;

		private object option1ComboBox;

		private object option4CheckBox;

		private object option3CheckBox;

		private object option2CheckBox;

		private object option1CheckBox;

		private object optionsGroupBox;
	}
}
