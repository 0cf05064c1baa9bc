/*
 * Makes sure one of two radio options is chosen before the wizard moves on to the options page.
 * rbPubImm_Click asks for confirmation, advancing on OK and selecting rbConsMan on cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using NorreLia.UserInterface;
using DockedGroupBoxUi;
using WizardSetup2;
using SetupWizard2;

namespace WizardSetup
{
	internal class ChoicePage : WizardPage
	{
		public override bool OnChecked()
		{
			bool OnChecked;
			// With neither option set, it warns and blocks the page; the base checks run only once
			// a choice exists.
			if (!rbConsMan.Value && !rbPubImm.Value)
			{
				MessageBox.Warning(language.FieldCheck[language.MessageBox.Warning]);
				OnChecked = false;
			}
			else
			{
				OnChecked = base.OnChecked();
			}

			return OnChecked;
		}

		public override string Next
		{
			// The next page is the same whichever option is chosen.
			get { return WizardPageRegistry.FindPageName<OptionsWizardPage>(); }
		}

		private void rbPubImm_Click(object sender, EventArgs e)
		{
			DialogResult Result;
			bool Resp;

			Result = MessageBox.Question(language.FieldCheck[language.MessageBox.Question3], MessageBoxButtons.OKCancel);
			Resp = (Result == DialogResult.OK);

			if (Resp)
			{
				Wizard.GoNext();
			}
			else
			{
				rbConsMan.Value = true;
			}
		}

		#region Designer

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoicePage));
			this.grpOptions = new DockedGroupBox();
			this.rbConsMan = new NorreLia.UserInterface.RadioButton();
			this.rbPubImm = new NorreLia.UserInterface.RadioButton();
			this.lblInformation = new NorreLia.UserInterface.Label();
			this.grpOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpOptions
			// 
			this.grpOptions.Controls.Add(this.rbConsMan);
			this.grpOptions.Controls.Add(this.rbPubImm);
			this.grpOptions.Controls.Add(this.lblInformation);
			this.grpOptions.Text = "Options";
			// 
			// rbConsMan
			// 
			this.rbConsMan.AllowNull = true;
			this.rbConsMan.AutoSize = true;
			this.rbConsMan.Location = new System.Drawing.Point(58, 179);
			this.rbConsMan.Name = "rbConsMan";
			this.rbConsMan.Size = new System.Drawing.Size(38, 17);
			this.rbConsMan.TabIndex = 14;
			this.rbConsMan.TabStop = true;
			this.rbConsMan.Text = "Option 2";
			this.rbConsMan.UseVisualStyleBackColor = true;
			// 
			// rbPubImm
			// 
			this.rbPubImm.AllowNull = true;
			this.rbPubImm.AutoSize = true;
			this.rbPubImm.Location = new System.Drawing.Point(9, 179);
			this.rbPubImm.Name = "rbPubImm";
			this.rbPubImm.Size = new System.Drawing.Size(42, 17);
			this.rbPubImm.TabIndex = 13;
			this.rbPubImm.TabStop = true;
			this.rbPubImm.Text = "Option 1";
			this.rbPubImm.UseVisualStyleBackColor = true;
			// 
			// lblInformation
			// 
			this.lblInformation.AutoSize = true;
			this.lblInformation.Location = new System.Drawing.Point(6, 22);
			this.lblInformation.Name = "lblInformation";
			this.lblInformation.Size = new System.Drawing.Size(332, 143);
			this.lblInformation.Text = resources.GetString("lbInformacion2");
			// 
			// ChoicePage
			// 
			this.Controls.Add(this.grpOptions);
			this.grpOptions.ResumeLayout(false);
			this.grpOptions.PerformLayout();
			this.ResumeLayout(false);

		}

		private RadioButton rbConsMan;
		private RadioButton rbPubImm;
		private Label lblInformation;
		private DockedGroupBox grpOptions;
		#endregion
	}
}
