/*
 * A wizard page for choosing the code-checking system, whose answer decides the next page.
 */
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
    class SelectCode : WizardPage
    {
        private System.Windows.Forms.Label lable1;
        private RadioButton rdo_ACI;
        private RadioButton rdo_Subject9;

        private GroupBoxWizard grb;


        public SelectCode()
        {
            InitializeComponent();
        }

        public override bool OnChecked()
        {
            // Both buttons have AllowNull set, so if neither holds a value the step is blocked
            // with a warning.
            if (!rdo_ACI.Value && !rdo_Subject9.Value)
            {
                MessageBox.Warning("You should select any code checking system");
                return false;
            }
            return base.OnChecked();
        }

        /// <summary>
        /// Reads Checked, not Value: ACI leads to DuctilityACI, anything else leads to
        /// DuctilitySubject9.
        /// </summary>
        public override string Next => (rdo_ACI.Checked) ? StartupPages.Get<DuctilityACI>() : StartupPages.Get<DuctilitySubject9>();

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_ACI = new NorreLia.UserInterface.RadioButton();
            this.rdo_Subject9 = new NorreLia.UserInterface.RadioButton();
            this.lable1 = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            //
            // grb
            //
            this.grb.Controls.Add(this.rdo_ACI);
            this.grb.Controls.Add(this.rdo_Subject9);
            this.grb.Controls.Add(this.lable1);
            this.grb.Text = "Select Code Checking";
            //
            // rdo_ACI
            //
            this.rdo_ACI.AllowNull = true;
            this.rdo_ACI.AutoSize = true;
            this.rdo_ACI.Location = new System.Drawing.Point(9, 72);
            this.rdo_ACI.Name = "rdo_ACI";
            this.rdo_ACI.Size = new System.Drawing.Size(43, 17);
            this.rdo_ACI.TabIndex = 9;
            this.rdo_ACI.TabStop = true;
            this.rdo_ACI.Text = "ACI";
            this.rdo_ACI.UseVisualStyleBackColor = true;
            //
            // rdo_Subject9
            //
            this.rdo_Subject9.AllowNull = true;
            this.rdo_Subject9.AutoSize = true;
            this.rdo_Subject9.Location = new System.Drawing.Point(9, 46);
            this.rdo_Subject9.Name = "rdo_Subject9";
            this.rdo_Subject9.Size = new System.Drawing.Size(70, 17);
            this.rdo_Subject9.TabIndex = 8;
            this.rdo_Subject9.TabStop = true;
            this.rdo_Subject9.Text = "Subject 9";
            this.rdo_Subject9.UseVisualStyleBackColor = true;
            //
            // lable1
            //
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(6, 22);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(225, 13);
            this.lable1.Text = "Which Code is the structure checked against?";
            //
            // SelectCode
            //
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
