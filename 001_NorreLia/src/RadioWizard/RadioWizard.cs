/*
 * A wizard page offers three radio buttons and a prompt inside a docked group box, marks the first
 * button as the default when the page starts, and leads to the PanelPage. The Startup wizard sets
 * its own size and exposes the registered pages.
 */
namespace RadioWizard
{
    class RadioPage : NorreLia.UserInterface.WizardPage
    {
        NorreLia.UserInterface.Label promptLabel;
        NorreLia.UserInterface.RadioButton firstRadioButton;
        NorreLia.UserInterface.RadioButton secondRadioButton;
        NorreLia.UserInterface.RadioButton thirdRadioButton;
        DockedGroupBoxUi.DockedGroupBox optionsGroupBox;
        public override void OnStart()
        {
            base.OnStart();
            // Runs after the base start logic, then makes the first option the default.
            firstRadioButton.Default = true;
        }
        public override string Next
        {
            get
            {
                return WizardSetup2.WizardPageRegistry.FindPageName<
                 PanelWizard.PanelPage>();
            }
        }
        private void InitializeComponent()
        {
            optionsGroupBox = new DockedGroupBoxUi.DockedGroupBox();
            promptLabel =
             new NorreLia.UserInterface.Label();
            firstRadioButton =
             new NorreLia.UserInterface.RadioButton();
            secondRadioButton =
             new NorreLia.UserInterface.RadioButton();
            thirdRadioButton =
             new NorreLia.UserInterface.RadioButton();
            optionsGroupBox.SuspendLayout();
            this.SuspendLayout();
            promptLabel.AutoSize = true;
            promptLabel.Location = new System.Drawing.Point(6, 22);
            promptLabel.Name = global::Resources2.Strings.Get(21000);
            promptLabel.Size = new System.Drawing.Size(217, 13);
            promptLabel.Text = global::Resources2.Strings.Get(21026);
            firstRadioButton.AllowNull = true;
            firstRadioButton.AutoSize = true;
            firstRadioButton.Location = new System.Drawing.Point(9, 46);
            firstRadioButton.Name = global::Resources2.Strings.Get(20956);
            firstRadioButton.Size = new System.Drawing.Size(58, 17);
            firstRadioButton.TabIndex = 1;
            firstRadioButton.TabStop = true;
            firstRadioButton.Text = global::Resources2.Strings.Get(20982);
            firstRadioButton.UseVisualStyleBackColor = true;
            secondRadioButton.AllowNull = true;
            secondRadioButton.AutoSize = true;
            secondRadioButton.Location = new System.Drawing.Point(9, 72);
            secondRadioButton.Name = global::Resources2.Strings.Get(20854);
            secondRadioButton.Size = new System.Drawing.Size(62, 17);
            secondRadioButton.TabIndex = 7;
            secondRadioButton.TabStop = true;
            secondRadioButton.Text = global::Resources2.Strings.Get(20880);
            secondRadioButton.UseVisualStyleBackColor = true;
            thirdRadioButton.AllowNull = true;
            thirdRadioButton.AutoSize = true;
            thirdRadioButton.Location = new System.Drawing.Point(9, 98);
            thirdRadioButton.Name = global::Resources2.Strings.Get(20898);
            thirdRadioButton.Size = new System.Drawing.Size(83, 17);
            thirdRadioButton.TabIndex = 4;
            thirdRadioButton.TabStop = true;
            thirdRadioButton.Text = global::Resources2.Strings.Get(20930);
            thirdRadioButton.UseVisualStyleBackColor = true;
            optionsGroupBox.Controls.Add(secondRadioButton);
            optionsGroupBox.Controls.Add(thirdRadioButton);
            optionsGroupBox.Controls.Add(firstRadioButton);
            optionsGroupBox.Controls.Add(promptLabel);
            optionsGroupBox.Text = global::Resources2.Strings.Get(20820);
            this.Controls.Add(optionsGroupBox);
            optionsGroupBox.ResumeLayout(false);
            optionsGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
namespace NorreLia.UserInterface
{
    public class Startup : Wizard
    {
        void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(
                594,
                372);
            this.Name = global::Resources2.Strings.Get(962);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Hands back the registry's page collection as a plain object.
        /// </summary>
        internal static object GetHostObject()
        {
            return WizardSetup2.WizardPageRegistry.GetPages();
        }
    }
}
