/*
 * Builds a wizard page whose group box holds a caption label above four vertically stacked radio
 * buttons, each of which may be left unselected. The page then leads on to the beam calculation
 * page.
 */
namespace NorreLia.UserInterface
{
    internal class BeamDetailing : NorreLia.UserInterface.WizardPage
    {
        public BeamDetailing()
        {
            InitializeComponent();
        }

        private NorreLia.UserInterface.RadioButton secondOptionRadioButton;
        private NorreLia.UserInterface.RadioButton thirdOptionRadioButton;
        private NorreLia.UserInterface.RadioButton firstOptionRadioButton;
        private NorreLia.UserInterface.Label classificationLabel;
        private NorreLia.UserInterface.RadioButton otherRadioButton;
        private DockedGroupBoxUi.DockedGroupBox choiceGroupBox;

        /// <summary>
        /// Names the next page by looking up its page type; it is not derived from which radio button
        /// is selected.
        /// </summary>
        public override string Next => StartupPages.Get<BeamCalculating>();


        /// <summary>
        /// Layout is suspended on both the group box and the page while controls are added and
        /// positioned, then resumed. Tab order follows vertical position rather than the order the
        /// controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.choiceGroupBox = new DockedGroupBoxUi.DockedGroupBox();
            this.secondOptionRadioButton = new NorreLia.UserInterface.RadioButton();
            this.thirdOptionRadioButton = new NorreLia.UserInterface.RadioButton();
            this.firstOptionRadioButton = new NorreLia.UserInterface.RadioButton();
            this.classificationLabel = new NorreLia.UserInterface.Label();
            this.otherRadioButton = new NorreLia.UserInterface.RadioButton();
            this.choiceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // choiceGroupBox
            // 
            this.choiceGroupBox.Controls.Add(this.otherRadioButton);
            this.choiceGroupBox.Controls.Add(this.secondOptionRadioButton);
            this.choiceGroupBox.Controls.Add(this.thirdOptionRadioButton);
            this.choiceGroupBox.Controls.Add(this.firstOptionRadioButton);
            this.choiceGroupBox.Controls.Add(this.classificationLabel);
            this.choiceGroupBox.Text = "";
            // 
            // secondOptionRadioButton
            // 
            this.secondOptionRadioButton.AllowNull = true;
            this.secondOptionRadioButton.AutoSize = true;
            this.secondOptionRadioButton.Location = new System.Drawing.Point(9, 72);
            this.secondOptionRadioButton.Name = "EXDDJJ6BOg";
            this.secondOptionRadioButton.Size = new System.Drawing.Size(74, 17);
            this.secondOptionRadioButton.TabIndex = 1;
            this.secondOptionRadioButton.TabStop = true;
            this.secondOptionRadioButton.Text = "radioButton3";
            this.secondOptionRadioButton.UseVisualStyleBackColor = true;
            // 
            // thirdOptionRadioButton
            // 
            this.thirdOptionRadioButton.AllowNull = true;
            this.thirdOptionRadioButton.AutoSize = true;
            this.thirdOptionRadioButton.Location = new System.Drawing.Point(9, 98);
            this.thirdOptionRadioButton.Name = "sBGDvArO03";
            this.thirdOptionRadioButton.Size = new System.Drawing.Size(94, 17);
            this.thirdOptionRadioButton.TabIndex = 2;
            this.thirdOptionRadioButton.TabStop = true;
            this.thirdOptionRadioButton.Text = "radioButton2";
            this.thirdOptionRadioButton.UseVisualStyleBackColor = true;
            // 
            // firstOptionRadioButton
            // 
            this.firstOptionRadioButton.AllowNull = true;
            this.firstOptionRadioButton.AutoSize = true;
            this.firstOptionRadioButton.Location = new System.Drawing.Point(9, 46);
            this.firstOptionRadioButton.Name = "Le4D6Uy3A4";
            this.firstOptionRadioButton.Size = new System.Drawing.Size(50, 17);
            this.firstOptionRadioButton.TabIndex = 0;
            this.firstOptionRadioButton.TabStop = true;
            this.firstOptionRadioButton.Text = "radioButton1";
            this.firstOptionRadioButton.UseVisualStyleBackColor = true;
            // 
            // classificationLabel
            // 
            this.classificationLabel.AutoSize = true;
            this.classificationLabel.Location = new System.Drawing.Point(6, 22);
            this.classificationLabel.Name = "OJQDZwMlJg";
            this.classificationLabel.Size = new System.Drawing.Size(177, 13);
            this.classificationLabel.Text = "Primary design research classification";
            // 
            // otherRadioButton
            // 
            this.otherRadioButton.AllowNull = true;
            this.otherRadioButton.AutoSize = true;
            this.otherRadioButton.Location = new System.Drawing.Point(9, 124);
            this.otherRadioButton.Name = "XnVDTnusW1";
            this.otherRadioButton.Size = new System.Drawing.Size(58, 17);
            this.otherRadioButton.TabIndex = 3;
            this.otherRadioButton.TabStop = true;
            this.otherRadioButton.Text = "Other ";
            this.otherRadioButton.UseVisualStyleBackColor = true;
            // 
            // BeamDetailing
            // 
            this.Controls.Add(this.choiceGroupBox);
            this.choiceGroupBox.ResumeLayout(false);
            this.choiceGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
