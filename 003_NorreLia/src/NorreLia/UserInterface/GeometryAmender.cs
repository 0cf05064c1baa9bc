/*
 * A wizard page asking whether to use the geometry amender, whose next page is always
 * DetailingElements.
 */
using System;
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
    class GeometryAmender : WizardPage
    {
        private RadioButton rdo_GeometryAmenderNo;
        private RadioButton rdo_GeometryAmenderYes;
        private System.Windows.Forms.Label lblMessage;
        private GroupBoxWizard grb;

        public GeometryAmender()
        {
            InitializeComponent();
            // Only Yes has a click handler here; picking No runs no code on this page.
            rdo_GeometryAmenderYes.Click += Rdo_GeometryAmenderYes_Click;
        }

        public override bool OnChecked()
        {
            // Both buttons have AllowNull set, so neither may hold a value; that case warns and
            // returns false before the base check runs.
            if (!rdo_GeometryAmenderNo.Value && !rdo_GeometryAmenderYes.Value)
            {
                MessageBox.Warning("You should select any geometry amender mode");
                return false;
            }

            return base.OnChecked();
        }
        public override string Next => StartupPages.Get<DetailingElements>();

        private void Rdo_GeometryAmenderYes_Click(object sender, EventArgs e)
        {
            // OK moves the wizard forward at once; Cancel switches the choice back to No.
            DialogResult _result = MessageBox.Question("Temporary MessageBox Setting", MessageBoxButtons.OKCancel);

            if (_result == DialogResult.OK)
            {
                Wizard.GoNext();
            }
            else
                rdo_GeometryAmenderNo.Value = true;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeometryAmender));
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_GeometryAmenderNo = new NorreLia.UserInterface.RadioButton();
            this.rdo_GeometryAmenderYes = new NorreLia.UserInterface.RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            //
            // grb
            //
            this.grb.Controls.Add(this.rdo_GeometryAmenderNo);
            this.grb.Controls.Add(this.rdo_GeometryAmenderYes);
            this.grb.Controls.Add(this.lblMessage);
            this.grb.Text = "Geometry amender";
            //
            // rdo_GeometryAmenderNo
            //
            this.rdo_GeometryAmenderNo.AllowNull = true;
            this.rdo_GeometryAmenderNo.AutoSize = true;
            this.rdo_GeometryAmenderNo.Location = new System.Drawing.Point(58, 179);
            this.rdo_GeometryAmenderNo.Name = "rdo_GeometryAmenderNo";
            this.rdo_GeometryAmenderNo.Size = new System.Drawing.Size(38, 17);
            this.rdo_GeometryAmenderNo.TabIndex = 14;
            this.rdo_GeometryAmenderNo.TabStop = true;
            this.rdo_GeometryAmenderNo.Text = "No";
            this.rdo_GeometryAmenderNo.UseVisualStyleBackColor = true;
            //
            // rdo_GeometryAmenderYes
            //
            this.rdo_GeometryAmenderYes.AllowNull = true;
            this.rdo_GeometryAmenderYes.AutoSize = true;
            this.rdo_GeometryAmenderYes.Location = new System.Drawing.Point(9, 179);
            this.rdo_GeometryAmenderYes.Name = "rdo_GeometryAmenderYes";
            this.rdo_GeometryAmenderYes.Size = new System.Drawing.Size(42, 17);
            this.rdo_GeometryAmenderYes.TabIndex = 13;
            this.rdo_GeometryAmenderYes.TabStop = true;
            this.rdo_GeometryAmenderYes.Text = "Yes";
            this.rdo_GeometryAmenderYes.UseVisualStyleBackColor = true;
            //
            // lblMessage
            //
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(6, 22);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(332, 143);
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            //
            // GeometryAmender
            //
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
