namespace InstallerWizard
{
    using DockedGroupBoxUi;
    using NorreLia.UserInterface;
    using WizardSetup2;

    internal class OptionsWizardPage : WizardPage
    {
        private Label label1;
        private RadioButton quickRadioButton;
        private RadioButton allRadioButton;
        private RadioButton customRadioButton;
        private DockedGroupBox groupBox1;

        public override void OnStart()
        {
            base.OnStart();
            // After the base start logic runs, the custom option becomes the default and the
            // all-3D option is disabled.
            this.customRadioButton.Default = true;
            this.allRadioButton.Enabled = false;
        }

        /// <summary>
        /// The next page's name is looked up in WizardPageRegistry by type, and that type is
        /// Wizard2's OptionsWizardPage, not this class.
        /// </summary>
        public override string Next => WizardPageRegistry.FindPageName<Wizard2.OptionsWizardPage>();

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.quickRadioButton = new RadioButton();
            this.allRadioButton = new RadioButton();
            this.customRadioButton = new RadioButton();
            this.groupBox1 = new DockedGroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 13);
            this.label1.Text = "Click OK now. Click again later to modify";
            //
            // quickRadioButton
            //
            this.quickRadioButton.AllowNull = true;
            this.quickRadioButton.AutoSize = true;
            this.quickRadioButton.Location = new System.Drawing.Point(9, 94);
            this.quickRadioButton.Name = "quickRadioButton";
            this.quickRadioButton.Size = new System.Drawing.Size(94, 17);
            this.quickRadioButton.TabIndex = 2;
            this.quickRadioButton.TabStop = true;
            this.quickRadioButton.Text = "Quick process";
            this.quickRadioButton.UseVisualStyleBackColor = true;
            //
            // allRadioButton
            //
            this.allRadioButton.AllowNull = true;
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.Location = new System.Drawing.Point(9, 71);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.Size = new System.Drawing.Size(49, 17);
            this.allRadioButton.TabIndex = 1;
            this.allRadioButton.TabStop = true;
            this.allRadioButton.Text = "All 3D";
            this.allRadioButton.UseVisualStyleBackColor = true;
            //
            // customRadioButton
            //
            this.customRadioButton.AllowNull = true;
            this.customRadioButton.AutoSize = true;
            this.customRadioButton.Location = new System.Drawing.Point(9, 48);
            this.customRadioButton.Name = "customRadioButton";
            this.customRadioButton.Size = new System.Drawing.Size(69, 17);
            this.customRadioButton.TabIndex = 0;
            this.customRadioButton.TabStop = true;
            this.customRadioButton.Text = "Custom...";
            this.customRadioButton.UseVisualStyleBackColor = true;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.quickRadioButton);
            this.groupBox1.Controls.Add(this.allRadioButton);
            this.groupBox1.Controls.Add(this.customRadioButton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Text = "Options for future created entities";
            //
            // OptionsWizardPage
            //
            this.Controls.Add(this.groupBox1);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
