/*
 * Wizard page that offers four detailing actions and enables each one from a Boolean wizard
 * parameter whenever the page becomes current. Leaving the page needs at least one action
 * selected. The Detail Frame choice detours to a design-optimizer page when configuration turns
 * the optimizer off. Every other path ends at the wizard's Action step.
 */
using NorreLia.Core;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class Detailing : WizardPage
    {
        private RadioButton rdo_DetailFoundation;
        private RadioButton rdo_DetailShearWall;
        private RadioButton rdo_DetailFloorSlab;
        private RadioButton rdo_DetailFrame;
        private System.Windows.Forms.Label lblMessage;
        private GroupBoxWizard grb;
        public Detailing()
            : base()
        {
            InitializeComponent();
            IsReturnPoint = true;
        }

        public override void OnStart()
        {
            base.OnStart();
        }
        /// <summary>
        /// Parameters are read again on every call, so changes made on earlier pages show up when
        /// the user comes back to this page.
        /// </summary>
        public override void OnSetAsCurrent()
        {
            base.OnSetAsCurrent();

            rdo_DetailFrame.Enabled = this.Wizard.Parameters.Get<Boolean>("HaveFrame");
            // A disabled option is also cleared, so a choice kept from an earlier visit cannot
            // pass OnChecked or steer Next once its element type is gone.
            if (!rdo_DetailFrame.Enabled) rdo_DetailFrame.Value = false;

            rdo_DetailShearWall.Enabled = this.Wizard.Parameters.Get<Boolean>("HaveShearWall");
            if (!rdo_DetailShearWall.Enabled) rdo_DetailShearWall.Value = false;

            rdo_DetailFoundation.Enabled = this.Wizard.Parameters.Get<Boolean>("HaveFoundation");
            if (!rdo_DetailFoundation.Enabled) rdo_DetailFoundation.Value = false;

            rdo_DetailFloorSlab.Enabled = this.Wizard.Parameters.Get<Boolean>("HaveFloorSlab");
            if (!rdo_DetailFloorSlab.Enabled) rdo_DetailFloorSlab.Value = false;

        }

        /// <summary>
        /// With no option set, the page warns and returns false so the wizard stays here. Otherwise
        /// the base class makes the final check.
        /// </summary>
        public override bool OnChecked()
        {
            if (
                !rdo_DetailFrame.Value
                && !rdo_DetailShearWall.Value
                && !rdo_DetailFoundation.Value
                && !rdo_DetailFloorSlab.Value
                )
            {
                MessageBox.Warning("You should select any action to do");
                return false;
            }
            else return base.OnChecked();
        }

        /// <summary>
        /// Always returns false. Next reads Configuration.DesignOptimizer.Enable, not this
        /// property.
        /// </summary>
        public static bool HaveDesignOptimizer
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Only Detail Frame with the optimizer disabled routes elsewhere. For example, frame
        /// selected with Enable false goes to DesignOptimizerDisabe. Frame with Enable true, or any
        /// other option, returns WizardPage.Action.
        /// </summary>
        public override string Next
        {
            get
            {
                if (rdo_DetailFrame.Value)
                {
                    if (!Configuration.DesignOptimizer.Enable)
                    {
                        return StartupPages.Get<DesignOptimizerDisabe>();
                    }
                    else
                    {
                        return WizardPage.Action;
                    }
                }
                else
                {
                    return WizardPage.Action;
                }
            }
        }
        /// <summary>
        /// The base action runs first, then an error message box is shown.
        /// </summary>
        public override void OnAction()
        {
            base.OnAction();
            MessageBox.Error("Not Impelemented");
        }

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_DetailFoundation = new RadioButton();
            this.rdo_DetailShearWall = new RadioButton();
            this.rdo_DetailFloorSlab = new RadioButton();
            this.rdo_DetailFrame = new RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.rdo_DetailFoundation);
            this.grb.Controls.Add(this.rdo_DetailShearWall);
            this.grb.Controls.Add(this.rdo_DetailFloorSlab);
            this.grb.Controls.Add(this.rdo_DetailFrame);
            this.grb.Controls.Add(this.lblMessage);
            this.grb.Text = "Detailing";
            // 
            // rdo_DetailFoundation
            // 
            this.rdo_DetailFoundation.AllowNull = true;
            this.rdo_DetailFoundation.AutoSize = true;
            this.rdo_DetailFoundation.Location = new System.Drawing.Point(9, 124);
            this.rdo_DetailFoundation.Name = "rdo_DetailFoundation";
            this.rdo_DetailFoundation.Size = new System.Drawing.Size(108, 17);
            this.rdo_DetailFoundation.TabIndex = 3;
            this.rdo_DetailFoundation.TabStop = true;
            this.rdo_DetailFoundation.Text = "Detail Foundation";
            this.rdo_DetailFoundation.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailShearWall
            // 
            this.rdo_DetailShearWall.AllowNull = true;
            this.rdo_DetailShearWall.AutoSize = true;
            this.rdo_DetailShearWall.Location = new System.Drawing.Point(9, 72);
            this.rdo_DetailShearWall.Name = "rdo_DetailShearWall";
            this.rdo_DetailShearWall.Size = new System.Drawing.Size(107, 17);
            this.rdo_DetailShearWall.TabIndex = 1;
            this.rdo_DetailShearWall.TabStop = true;
            this.rdo_DetailShearWall.Text = "Detail Shear Wall";
            this.rdo_DetailShearWall.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailFloorSlab
            // 
            this.rdo_DetailFloorSlab.AllowNull = true;
            this.rdo_DetailFloorSlab.AutoSize = true;
            this.rdo_DetailFloorSlab.Location = new System.Drawing.Point(9, 98);
            this.rdo_DetailFloorSlab.Name = "rdo_DetailFloorSlab";
            this.rdo_DetailFloorSlab.Size = new System.Drawing.Size(102, 17);
            this.rdo_DetailFloorSlab.TabIndex = 2;
            this.rdo_DetailFloorSlab.TabStop = true;
            this.rdo_DetailFloorSlab.Text = "Detail Floor Slab";
            this.rdo_DetailFloorSlab.UseVisualStyleBackColor = true;
            // 
            // rdo_DetailFrame
            // 
            this.rdo_DetailFrame.AllowNull = true;
            this.rdo_DetailFrame.AutoSize = true;
            this.rdo_DetailFrame.Location = new System.Drawing.Point(9, 46);
            this.rdo_DetailFrame.Name = "rdo_DetailFrame";
            this.rdo_DetailFrame.Size = new System.Drawing.Size(84, 17);
            this.rdo_DetailFrame.TabIndex = 0;
            this.rdo_DetailFrame.TabStop = true;
            this.rdo_DetailFrame.Text = "Detail Frame";
            this.rdo_DetailFrame.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 22);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(159, 13);
            this.lblMessage.Text = "What would you like to do next?";
            // 
            // Detailing
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
