/*
 * Shows a wizard page offering two radio-button options in a group box; advancing requires one to
 * be selected, choosing the alternative asks for confirmation before moving on, and the following
 * page is the selection page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using NorreLia.UserInterface;
using DockedGroupBoxUi;
using WizardSetup2;
using App.Options;

namespace SetupWizard4
{
	class OptionsWizardPage : WizardPage
	{
		private Label descriptionLabel;
		private RadioButton defaultOptionRadioButton;
		private RadioButton alternativeOptionRadioButton;
		private DockedGroupBox optionsGroupBox;

		public override bool OnChecked()
		{
			// Both buttons allow null, so neither may be selected; the page then warns and refuses
			// to advance.
			if (!this.defaultOptionRadioButton.Value && !this.alternativeOptionRadioButton.Value)
			{
				MessageBox.Warning(Resources2.Strings.o5WcDVaajB(18076));
				return false;
			}
			return base.OnChecked();
		}
		private void OnAlternativeOptionClick(object sender, EventArgs e)
		{
			DialogResult msgResult = MessageBox.Question(Resources2.Strings.o5WcDVaajB(12002), MessageBoxButtons.OKCancel);
			if (msgResult == DialogResult.OK)
			{
				base.Wizard.GoNext();
				return;
			}
			// Cancelling reverts the choice to the default option.
			this.defaultOptionRadioButton.Value = true;
		}
		public override string Next
		{
			get
			{
				return WizardPageRegistry.FindPageName<SelectionWizardPage>();
			}
		}
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(OptionsWizardPage));
			this.optionsGroupBox = new DockedGroupBox();
			this.defaultOptionRadioButton = new RadioButton();
			this.alternativeOptionRadioButton = new RadioButton();
			this.descriptionLabel = new Label();
			this.optionsGroupBox.SuspendLayout();
			base.SuspendLayout();
			this.optionsGroupBox.Controls.Add(this.defaultOptionRadioButton);
			this.optionsGroupBox.Controls.Add(this.alternativeOptionRadioButton);
			this.optionsGroupBox.Controls.Add(this.descriptionLabel);
			this.optionsGroupBox.Text = Resources2.Strings.o5WcDVaajB(18170);
			this.defaultOptionRadioButton.AllowNull = true;
			this.defaultOptionRadioButton.AutoSize = true;
			this.defaultOptionRadioButton.Location = new Point(58, 131);
			this.defaultOptionRadioButton.Name = Resources2.Strings.o5WcDVaajB(18208);
			this.defaultOptionRadioButton.Size = new Size(119, 17);
			this.defaultOptionRadioButton.TabIndex = 11;
			this.defaultOptionRadioButton.TabStop = true;
			this.defaultOptionRadioButton.Text = Resources2.Strings.o5WcDVaajB(13600);
			this.defaultOptionRadioButton.UseVisualStyleBackColor = true;
			this.alternativeOptionRadioButton.AllowNull = true;
			this.alternativeOptionRadioButton.AutoSize = true;
			this.alternativeOptionRadioButton.Location = new Point(9, 131);
			this.alternativeOptionRadioButton.Name = Resources2.Strings.o5WcDVaajB(18250);
			this.alternativeOptionRadioButton.Size = new Size(42, 17);
			this.alternativeOptionRadioButton.TabIndex = 10;
			this.alternativeOptionRadioButton.TabStop = true;
			this.alternativeOptionRadioButton.Text = Resources2.Strings.o5WcDVaajB(12210);
			this.alternativeOptionRadioButton.UseVisualStyleBackColor = true;
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new Point(6, 22);
			this.descriptionLabel.Name = Resources2.Strings.o5WcDVaajB(13702);
			this.descriptionLabel.Size = new Size(396, 91);
			this.descriptionLabel.Text = componentResourceManager.GetString(Resources2.Strings.o5WcDVaajB(18294));
			base.Controls.Add(this.optionsGroupBox);
			this.optionsGroupBox.ResumeLayout(false);
			this.optionsGroupBox.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
