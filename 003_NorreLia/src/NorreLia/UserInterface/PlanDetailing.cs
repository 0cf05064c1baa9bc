/*
 * A wizard page for choosing which plans to detail; it is marked as a return point, and its action
 * hands control back through Wizard.Return.
 */
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
    internal class PlanDetailing : WizardPage
    {
        private RadioButton rdo_DetailPlanBeamPlans;
        private RadioButton rdo_DetailPlanJoisnPlans;
        private RadioButton rdo_DetailPlanColumnPlans;
        private System.Windows.Forms.Label lblMessage;
        private GroupBoxWizard grb;

        public PlanDetailing()
        {
            InitializeComponent();
            IsReturnPoint = true;
        }
        /// <summary>
        /// Next yields Action rather than a fixed page from StartupPages.
        /// </summary>
        public override string Next => Action;

        public override void OnAction()
        {
            base.OnAction();
            Wizard.Return();
        }

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_DetailPlanBeamPlans = new NorreLia.UserInterface.RadioButton();
            this.rdo_DetailPlanJoisnPlans = new NorreLia.UserInterface.RadioButton();
            this.rdo_DetailPlanColumnPlans = new NorreLia.UserInterface.RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            //
            // grb
            //
            this.grb.Controls.Add(this.rdo_DetailPlanBeamPlans);
            this.grb.Controls.Add(this.rdo_DetailPlanJoisnPlans);
            this.grb.Controls.Add(this.rdo_DetailPlanColumnPlans);
            this.grb.Controls.Add(this.lblMessage);
            this.grb.Text = "Plan detailing";
            //
            // rdo_DetailPlanBeamPlans
            //
            this.rdo_DetailPlanBeamPlans.AllowNull = true;
            this.rdo_DetailPlanBeamPlans.AutoSize = true;
            this.rdo_DetailPlanBeamPlans.Location = new System.Drawing.Point(9, 72);
            this.rdo_DetailPlanBeamPlans.Name = "rdo_DetailPlanBeamPlans";
            this.rdo_DetailPlanBeamPlans.Size = new System.Drawing.Size(79, 17);
            this.rdo_DetailPlanBeamPlans.TabIndex = 1;
            this.rdo_DetailPlanBeamPlans.TabStop = true;
            this.rdo_DetailPlanBeamPlans.Text = "Beam Plans";
            this.rdo_DetailPlanBeamPlans.UseVisualStyleBackColor = true;
            //
            // rdo_DetailPlanJoisnPlans
            //
            this.rdo_DetailPlanJoisnPlans.AllowNull = true;
            this.rdo_DetailPlanJoisnPlans.AutoSize = true;
            this.rdo_DetailPlanJoisnPlans.Location = new System.Drawing.Point(9, 98);
            this.rdo_DetailPlanJoisnPlans.Name = "rdo_DetailPlanJoisnPlans";
            this.rdo_DetailPlanJoisnPlans.Size = new System.Drawing.Size(77, 17);
            this.rdo_DetailPlanJoisnPlans.TabIndex = 2;
            this.rdo_DetailPlanJoisnPlans.TabStop = true;
            this.rdo_DetailPlanJoisnPlans.Text = "Joisn Plans";
            this.rdo_DetailPlanJoisnPlans.UseVisualStyleBackColor = true;
            //
            // rdo_DetailPlanColumnPlans
            //
            this.rdo_DetailPlanColumnPlans.AllowNull = true;
            this.rdo_DetailPlanColumnPlans.AutoSize = true;
            this.rdo_DetailPlanColumnPlans.Location = new System.Drawing.Point(9, 46);
            this.rdo_DetailPlanColumnPlans.Name = "rdo_DetailPlanColumnPlans";
            this.rdo_DetailPlanColumnPlans.Size = new System.Drawing.Size(88, 17);
            this.rdo_DetailPlanColumnPlans.TabIndex = 0;
            this.rdo_DetailPlanColumnPlans.TabStop = true;
            this.rdo_DetailPlanColumnPlans.Text = "Column Plans";
            this.rdo_DetailPlanColumnPlans.UseVisualStyleBackColor = true;
            //
            // lblMessage
            //
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 22);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(110, 13);
            this.lblMessage.Text = "Select plans to detail:";
            //
            // PlanDetailing
            //
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
