/*
 * Wizard page offering medium or high ductility. It needs one selected before leaving and always
 * continues to the DuctilityEdit page.
 */
using NorreLia.Core;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class DuctilitySubject9 : WizardPage
    {
        private System.Windows.Forms.Label lable1;
        private RadioButton rdo_DuctilitySubject9High;
        private RadioButton rdo_DuctilitySubject9Medium;
        private GroupBoxWizard grb;

        public DuctilitySubject9()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both options may be null at the same time. That case shows a warning and keeps the
        /// wizard on this page.
        /// </summary>
        public override bool OnChecked()
        {
            if (
                !rdo_DuctilitySubject9High.Value
                && !rdo_DuctilitySubject9Medium.Value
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
            this.rdo_DuctilitySubject9High = new RadioButton();
            this.rdo_DuctilitySubject9Medium = new RadioButton();
            this.lable1 = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.rdo_DuctilitySubject9High);
            this.grb.Controls.Add(this.rdo_DuctilitySubject9Medium);
            this.grb.Controls.Add(this.lable1);
            this.grb.Text = "Ductility Setting";
            // 
            // rdo_DuctilitySubject9High
            // 
            this.rdo_DuctilitySubject9High.AllowNull = true;
            this.rdo_DuctilitySubject9High.AutoSize = true;
            this.rdo_DuctilitySubject9High.Location = new System.Drawing.Point(9, 69);
            this.rdo_DuctilitySubject9High.Name = "rdo_DuctilitySubject9High";
            this.rdo_DuctilitySubject9High.Size = new System.Drawing.Size(46, 17);
            this.rdo_DuctilitySubject9High.TabIndex = 9;
            this.rdo_DuctilitySubject9High.TabStop = true;
            this.rdo_DuctilitySubject9High.Text = "High";
            this.rdo_DuctilitySubject9High.UseVisualStyleBackColor = true;
            // 
            // rdo_DuctilitySubject9Medium
            // 
            this.rdo_DuctilitySubject9Medium.AllowNull = true;
            this.rdo_DuctilitySubject9Medium.AutoSize = true;
            this.rdo_DuctilitySubject9Medium.Location = new System.Drawing.Point(9, 46);
            this.rdo_DuctilitySubject9Medium.Name = "rdo_DuctilitySubject9Medium";
            this.rdo_DuctilitySubject9Medium.Size = new System.Drawing.Size(61, 17);
            this.rdo_DuctilitySubject9Medium.TabIndex = 8;
            this.rdo_DuctilitySubject9Medium.TabStop = true;
            this.rdo_DuctilitySubject9Medium.Text = "Medium";
            this.rdo_DuctilitySubject9Medium.UseVisualStyleBackColor = true;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(6, 22);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(114, 13);
            this.lable1.Text = "Setting ductility mode:";
            // 
            // DuctilitySubject9
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
