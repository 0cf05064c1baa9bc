/*
 * Wizard page asking for a ductile or non-ductile mode. It blocks leaving until one is chosen and
 * always continues to the DuctilityEdit page.
 */
using NorreLia.Core;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class DuctilityACI : WizardPage
    {
        private System.Windows.Forms.Label lable1;
        private RadioButton rdo_DuctilityACIDuctile;
        private RadioButton rdo_DuctilityACINonDuctile;
        private GroupBoxWizard grb;

        public DuctilityACI()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The buttons allow a null state, so both can be unset. That case is rejected with a
        /// warning before the base check runs.
        /// </summary>
        public override bool OnChecked()
        {
            if (
                !rdo_DuctilityACIDuctile.Value
                && !rdo_DuctilityACINonDuctile.Value
                )
            {
                MessageBox.Warning("You should select any ductility mode");
                return false;
            }
            else return base.OnChecked();
        }

        public override string Next
        {
            get
            {
                return StartupPages.Get<DuctilityEdit>();
            }
        }
        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_DuctilityACIDuctile = new RadioButton();
            this.rdo_DuctilityACINonDuctile = new RadioButton();
            this.lable1 = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.rdo_DuctilityACIDuctile);
            this.grb.Controls.Add(this.rdo_DuctilityACINonDuctile);
            this.grb.Controls.Add(this.lable1);
            this.grb.Text = "Ductility Setting";
            // 
            // rdo_DuctilityACIDuctile
            // 
            this.rdo_DuctilityACIDuctile.AllowNull = true;
            this.rdo_DuctilityACIDuctile.AutoSize = true;
            this.rdo_DuctilityACIDuctile.Location = new System.Drawing.Point(9, 72);
            this.rdo_DuctilityACIDuctile.Name = "rdo_DuctilityACIDuctile";
            this.rdo_DuctilityACIDuctile.Size = new System.Drawing.Size(58, 17);
            this.rdo_DuctilityACIDuctile.TabIndex = 9;
            this.rdo_DuctilityACIDuctile.TabStop = true;
            this.rdo_DuctilityACIDuctile.Text = "Ductile";
            this.rdo_DuctilityACIDuctile.UseVisualStyleBackColor = true;
            // 
            // rdo_DuctilityACINonDuctile
            // 
            this.rdo_DuctilityACINonDuctile.AllowNull = true;
            this.rdo_DuctilityACINonDuctile.AutoSize = true;
            this.rdo_DuctilityACINonDuctile.Location = new System.Drawing.Point(9, 46);
            this.rdo_DuctilityACINonDuctile.Name = "rdo_DuctilityACINonDuctile";
            this.rdo_DuctilityACINonDuctile.Size = new System.Drawing.Size(79, 17);
            this.rdo_DuctilityACINonDuctile.TabIndex = 8;
            this.rdo_DuctilityACINonDuctile.TabStop = true;
            this.rdo_DuctilityACINonDuctile.Text = "Non-ductile";
            this.rdo_DuctilityACINonDuctile.UseVisualStyleBackColor = true;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(6, 22);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(110, 13);
            this.lable1.Text = "Setting ductility mode:";
            // 
            // DuctilityACI
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
