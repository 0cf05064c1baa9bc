/*
 * A wizard page for how to start detailing: importing from a model is preselected, the direct
 * option is disabled, and the next page is always SelectMaterial.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class ImportData : WizardPage
    {
        private System.Windows.Forms.Label lblImport;
        private RadioButton rdo_ImportFromModel;
        private RadioButton rdo_ImportDirectly;

        private GroupBoxWizard grb;

        public ImportData()
        {
            InitializeComponent();
            // Replaces Configuration.Brand.Key with its Value in the label text, once, at
            // construction.
            lblImport.ReplaceText(Configuration.Brand.Key, Configuration.Brand.Value);
        }



        public override void OnStart()
        {
            base.OnStart();
            rdo_ImportFromModel.Default = true;
            rdo_ImportDirectly.Enabled = false;
        }

        public override string Next => StartupPages.Get<SelectMaterial>();

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_ImportDirectly = new NorreLia.UserInterface.RadioButton();
            this.lblImport = new System.Windows.Forms.Label();
            this.rdo_ImportFromModel = new NorreLia.UserInterface.RadioButton();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            //
            // grb
            //
            this.grb.Controls.Add(this.rdo_ImportDirectly);
            this.grb.Controls.Add(this.lblImport);
            this.grb.Controls.Add(this.rdo_ImportFromModel);
            this.grb.Text = "Import Data";
            //
            // rdo_ImportDirectly
            //
            this.rdo_ImportDirectly.AllowNull = true;
            this.rdo_ImportDirectly.AutoSize = true;
            this.rdo_ImportDirectly.Location = new System.Drawing.Point(9, 72);
            this.rdo_ImportDirectly.Name = "rdo_ImportDirectly";
            this.rdo_ImportDirectly.Size = new System.Drawing.Size(156, 17);
            this.rdo_ImportDirectly.TabIndex = 1;
            this.rdo_ImportDirectly.TabStop = true;
            this.rdo_ImportDirectly.Text = "Detail the structure directly";
            this.rdo_ImportDirectly.UseVisualStyleBackColor = true;
            //
            // lblImport
            //
            this.lblImport.AutoSize = true;
            this.lblImport.Location = new System.Drawing.Point(6, 22);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(154, 13);
            this.lblImport.Text = "You can use the %Brand% to:";
            //
            // rdo_ImportFromModel
            //
            this.rdo_ImportFromModel.AllowNull = true;
            this.rdo_ImportFromModel.AutoSize = true;
            this.rdo_ImportFromModel.Location = new System.Drawing.Point(9, 46);
            this.rdo_ImportFromModel.Name = "rdo_ImportFromModel";
            this.rdo_ImportFromModel.Size = new System.Drawing.Size(309, 17);
            this.rdo_ImportFromModel.TabIndex = 0;
            this.rdo_ImportFromModel.TabStop = true;
            this.rdo_ImportFromModel.Text = "Import data from an existing model and detail the structure";
            this.rdo_ImportFromModel.UseVisualStyleBackColor = true;
            //
            // ImportData
            //
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
