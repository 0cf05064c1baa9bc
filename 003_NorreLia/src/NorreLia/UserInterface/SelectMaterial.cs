/*
 * A wizard page for the structure's material; Concrete is preselected, and the next page is always
 * SelectSoftware regardless of the choice.
 */
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
    class SelectMaterial : WizardPage
    {
        private System.Windows.Forms.Label lblMaterials;
        private RadioButton rdo_DualStructure;
        private RadioButton rdo_Steel;
        private RadioButton rdo_Concrete;

        private GroupBoxWizard grb;


        public SelectMaterial()
        {
            InitializeComponent();
        }


        public override void OnStart()
        {
            base.OnStart();
            rdo_Concrete.Default = true;
            // Steel stays disabled, so only Concrete or Dual Structure can be picked here.
            rdo_Steel.Enabled = false;
        }


        public override string Next => StartupPages.Get<SelectSoftware>();

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_DualStructure = new NorreLia.UserInterface.RadioButton();
            this.rdo_Steel = new NorreLia.UserInterface.RadioButton();
            this.rdo_Concrete = new NorreLia.UserInterface.RadioButton();
            this.lblMaterials = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            //
            // grb
            //
            this.grb.Controls.Add(this.rdo_DualStructure);
            this.grb.Controls.Add(this.rdo_Steel);
            this.grb.Controls.Add(this.rdo_Concrete);
            this.grb.Controls.Add(this.lblMaterials);
            this.grb.Text = "Select kind of materials";
            //
            // rdo_DualStructure
            //
            this.rdo_DualStructure.AllowNull = true;
            this.rdo_DualStructure.AutoSize = true;
            this.rdo_DualStructure.Location = new System.Drawing.Point(9, 94);
            this.rdo_DualStructure.Name = "rdo_DualStructure";
            this.rdo_DualStructure.Size = new System.Drawing.Size(94, 17);
            this.rdo_DualStructure.TabIndex = 2;
            this.rdo_DualStructure.TabStop = true;
            this.rdo_DualStructure.Text = "Dual Structure";
            this.rdo_DualStructure.UseVisualStyleBackColor = true;
            //
            // rdo_Steel
            //
            this.rdo_Steel.AllowNull = true;
            this.rdo_Steel.AutoSize = true;
            this.rdo_Steel.Location = new System.Drawing.Point(9, 71);
            this.rdo_Steel.Name = "rdo_Steel";
            this.rdo_Steel.Size = new System.Drawing.Size(49, 17);
            this.rdo_Steel.TabIndex = 1;
            this.rdo_Steel.TabStop = true;
            this.rdo_Steel.Text = "Steel";
            this.rdo_Steel.UseVisualStyleBackColor = true;
            //
            // rdo_Concrete
            //
            this.rdo_Concrete.AllowNull = true;
            this.rdo_Concrete.AutoSize = true;
            this.rdo_Concrete.Location = new System.Drawing.Point(9, 48);
            this.rdo_Concrete.Name = "rdo_Concrete";
            this.rdo_Concrete.Size = new System.Drawing.Size(69, 17);
            this.rdo_Concrete.TabIndex = 0;
            this.rdo_Concrete.TabStop = true;
            this.rdo_Concrete.Text = "Concrete";
            this.rdo_Concrete.UseVisualStyleBackColor = true;
            //
            // lblMaterials
            //
            this.lblMaterials.AutoSize = true;
            this.lblMaterials.Location = new System.Drawing.Point(6, 22);
            this.lblMaterials.Name = "lblMaterials";
            this.lblMaterials.Size = new System.Drawing.Size(197, 13);
            this.lblMaterials.Text = "What Material is the structure made of?";
            //
            // SelectMaterial
            //
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
