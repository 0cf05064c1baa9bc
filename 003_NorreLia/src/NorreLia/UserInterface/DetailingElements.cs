/*
 * Wizard page for choosing which structural element to detail: columns, beams, plans, joists or
 * stairs. One choice is required before leaving. Columns, beams and plans each lead to their own
 * follow-up page. Joists and stairs go straight to the wizard's Action step.
 */
using NorreLia.Core;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class DetailingElements : WizardPage
    {
        private System.Windows.Forms.Label lblMessage;
        private RadioButton rdo_DetailJoists;
        private RadioButton rdo_DetailBeams;
        private RadioButton rdo_DetailPlans;
        private RadioButton rdo_DetailColumns;
        private RadioButton rdo_DetailStairs;
        private GroupBoxWizard grb;

        public DetailingElements()
            : base()
        {
            InitializeComponent();
            IsReturnPoint = true;
        }

        /// <summary>
        /// All five options are tested, so joists or stairs alone are enough to pass, even though
        /// neither has its own next page.
        /// </summary>
        public override bool OnChecked()
        {
            if (
                !rdo_DetailColumns.Value
                && !rdo_DetailBeams.Value
                && !rdo_DetailJoists.Value
                && !rdo_DetailPlans.Value
                && !rdo_DetailStairs.Value
                )
            {
                MessageBox.Warning("You should select any action to do");
                return false;
            }
            else return base.OnChecked();
        }

        /// <summary>
        /// Options are tested in a fixed order and the first one set wins. For example, Beams set
        /// goes to BeamDetailingStrategies, and Stairs set falls through to WizardPage.Action.
        /// </summary>
        public override string Next
        {
            get
            {
                if (rdo_DetailColumns.Value)
                {
                    return StartupPages.Get<ColumnDesignMode>();
                }
                else if (rdo_DetailBeams.Value)
                {
                    return StartupPages.Get<BeamDetailingStrategies>();
                }
                else if (rdo_DetailPlans.Value)
                {
                    return StartupPages.Get<PlanDetailing>();
                }
                else
                {
                    return WizardPage.Action;
                }
            }
        }
        /// <summary>
        /// Runs the base action, then shows an error message box.
        /// </summary>
        public override void OnAction()
        {
            base.OnAction();
            MessageBox.Error("Not Impelemented");
        }

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_DetailStairs = new RadioButton();
            this.rdo_DetailJoists = new RadioButton();
            this.rdo_DetailBeams = new RadioButton();
            this.rdo_DetailPlans = new RadioButton();
            this.rdo_DetailColumns = new RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.rdo_DetailStairs);
            this.grb.Controls.Add(this.rdo_DetailJoists);
            this.grb.Controls.Add(this.rdo_DetailBeams);
            this.grb.Controls.Add(this.rdo_DetailPlans);
            this.grb.Controls.Add(this.rdo_DetailColumns);
            this.grb.Controls.Add(this.lblMessage);
            this.grb.Text = "Detailing elements";
            // 
            // rdo_DetailStairs
            // 
            this.rdo_DetailStairs.AllowNull = true;
            this.rdo_DetailStairs.AutoSize = true;
            this.rdo_DetailStairs.Location = new System.Drawing.Point(9, 147);
            this.rdo_DetailStairs.Name = "rdo_DetailStairs";
            this.rdo_DetailStairs.Size = new System.Drawing.Size(52, 17);
            this.rdo_DetailStairs.TabIndex = 4;
            this.rdo_DetailStairs.TabStop = true;
            this.rdo_DetailStairs.Text = "Stairs";
            this.rdo_DetailStairs.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailJoists
            // 
            this.rdo_DetailJoists.AllowNull = true;
            this.rdo_DetailJoists.AutoSize = true;
            this.rdo_DetailJoists.Location = new System.Drawing.Point(9, 124);
            this.rdo_DetailJoists.Name = "rdo_DetailJoists";
            this.rdo_DetailJoists.Size = new System.Drawing.Size(52, 17);
            this.rdo_DetailJoists.TabIndex = 3;
            this.rdo_DetailJoists.TabStop = true;
            this.rdo_DetailJoists.Text = "Joists";
            this.rdo_DetailJoists.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailBeams
            // 
            this.rdo_DetailBeams.AllowNull = true;
            this.rdo_DetailBeams.AutoSize = true;
            this.rdo_DetailBeams.Location = new System.Drawing.Point(9, 72);
            this.rdo_DetailBeams.Name = "rdo_DetailBeams";
            this.rdo_DetailBeams.Size = new System.Drawing.Size(56, 17);
            this.rdo_DetailBeams.TabIndex = 1;
            this.rdo_DetailBeams.TabStop = true;
            this.rdo_DetailBeams.Text = "Beams";
            this.rdo_DetailBeams.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailPlans
            // 
            this.rdo_DetailPlans.AllowNull = true;
            this.rdo_DetailPlans.AutoSize = true;
            this.rdo_DetailPlans.Location = new System.Drawing.Point(9, 98);
            this.rdo_DetailPlans.Name = "rdo_DetailPlans";
            this.rdo_DetailPlans.Size = new System.Drawing.Size(50, 17);
            this.rdo_DetailPlans.TabIndex = 2;
            this.rdo_DetailPlans.TabStop = true;
            this.rdo_DetailPlans.Text = "Plans";
            this.rdo_DetailPlans.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailColumns
            // 
            this.rdo_DetailColumns.AllowNull = true;
            this.rdo_DetailColumns.AutoSize = true;
            this.rdo_DetailColumns.Location = new System.Drawing.Point(9, 46);
            this.rdo_DetailColumns.Name = "rdo_DetailColumns";
            this.rdo_DetailColumns.Size = new System.Drawing.Size(65, 17);
            this.rdo_DetailColumns.TabIndex = 0;
            this.rdo_DetailColumns.TabStop = true;
            this.rdo_DetailColumns.Text = "Columns";
            this.rdo_DetailColumns.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 22);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(150, 13);
            this.lblMessage.Text = "What would you like to detail?";
            // 
            // DetailingElements
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
