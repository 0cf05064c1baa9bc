/*
 * Wizard page asking whether to edit ductility settings before continuing to Detailing. Clicking
 * Yes opens an OK/Cancel question. OK advances the wizard at once through GoNext. Cancel moves the
 * selection to No, so the page keeps a valid answer.
 */
using NorreLia.Core;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class DuctilityEdit : WizardPage
    {
        private System.Windows.Forms.Label lable1;
        private RadioButton rdo_DuctilityEditNo;
        private RadioButton rdo_DuctilityEditYes;
        private GroupBoxWizard grb;

        public DuctilityEdit()
            : base()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent because the radio button is only
            // created there. Attaching it earlier would dereference a null field.
            rdo_DuctilityEditYes.Click += new EventHandler(rdo_DuctilityEditYes_Click);
        }

        public override bool OnChecked()
        {
            if (
                !rdo_DuctilityEditNo.Value
                && !rdo_DuctilityEditYes.Value
                )
            {
                MessageBox.Warning("You should select any ductility editting mode");
                return false;
            }
            else return base.OnChecked();
        }

        public override string Next
        {
            get
            {
                return StartupPages.Get<Detailing>();
            }
        }
        /// <summary>
        /// Runs on the click itself, before the user presses Next. OK calls Wizard.GoNext directly.
        /// Cancel sets No, which keeps OnChecked satisfied.
        /// </summary>
        private void rdo_DuctilityEditYes_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Question("Temporary MessageBox Setting", MessageBoxButtons.OKCancel);
            if (result == DialogResult.OK)
            {
                this.Wizard.GoNext();
            }
            else
                rdo_DuctilityEditNo.Value = true;
        }
        /// <summary>
        /// The long label text is loaded from the type's resource file through
        /// ComponentResourceManager, keyed "lable1.Text".
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DuctilityEdit));
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_DuctilityEditNo = new RadioButton();
            this.rdo_DuctilityEditYes = new RadioButton();
            this.lable1 = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.rdo_DuctilityEditNo);
            this.grb.Controls.Add(this.rdo_DuctilityEditYes);
            this.grb.Controls.Add(this.lable1);
            this.grb.Text = "Ductility setting";
            // 
            // rdo_DuctilityEditNo
            // 
            this.rdo_DuctilityEditNo.AllowNull = true;
            this.rdo_DuctilityEditNo.AutoSize = true;
            this.rdo_DuctilityEditNo.Location = new System.Drawing.Point(58, 131);
            this.rdo_DuctilityEditNo.Name = "rdo_DuctilityEditNo";
            this.rdo_DuctilityEditNo.Size = new System.Drawing.Size(119, 17);
            this.rdo_DuctilityEditNo.TabIndex = 11;
            this.rdo_DuctilityEditNo.TabStop = true;
            this.rdo_DuctilityEditNo.Text = "No (Recommended)";
            this.rdo_DuctilityEditNo.UseVisualStyleBackColor = true;
            // 
            // rdo_DuctilityEditYes
            // 
            this.rdo_DuctilityEditYes.AllowNull = true;
            this.rdo_DuctilityEditYes.AutoSize = true;
            this.rdo_DuctilityEditYes.Location = new System.Drawing.Point(9, 131);
            this.rdo_DuctilityEditYes.Name = "rdo_DuctilityEditYes";
            this.rdo_DuctilityEditYes.Size = new System.Drawing.Size(42, 17);
            this.rdo_DuctilityEditYes.TabIndex = 10;
            this.rdo_DuctilityEditYes.TabStop = true;
            this.rdo_DuctilityEditYes.Text = "Yes";
            this.rdo_DuctilityEditYes.UseVisualStyleBackColor = true;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(6, 22);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(396, 91);
            this.lable1.Text = resources.GetString("lable1.Text");
            // 
            // DuctilityEdit
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
