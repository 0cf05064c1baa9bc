/*
 * Wizard page with two file pickers, one for an .e2k/.s2k model file and one for a .txt file.
 * Moving on always leads to the GeometryAmender page, whatever the pickers hold.
 */
using NorreLia.Core;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class DetailFrameFiles : WizardPage
    {
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lble2k;
        private BrowseBox brx_DetailFrameModelFile;
        private BrowseBox brx_DetalFrameTextFile;
        private System.Windows.Forms.Label label1;
        private GroupBoxWizard grb;
        public DetailFrameFiles()
            : base()
        {
            InitializeComponent();
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// The target comes from StartupPages rather than a literal, so it follows whatever key
        /// GeometryAmender is registered under.
        /// </summary>
        public override string Next
        {
            get
            {
                return StartupPages.Get<GeometryAmender>();
            }
        }
        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.label1 = new System.Windows.Forms.Label();
            this.brx_DetalFrameTextFile = new NorreLia.UserInterface.BrowseBox();
            this.lble2k = new System.Windows.Forms.Label();
            this.brx_DetailFrameModelFile = new NorreLia.UserInterface.BrowseBox();
            this.lblType = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.label1);
            this.grb.Controls.Add(this.brx_DetalFrameTextFile);
            this.grb.Controls.Add(this.lble2k);
            this.grb.Controls.Add(this.brx_DetailFrameModelFile);
            this.grb.Controls.Add(this.lblType);
            this.grb.Text = "Import detail frame model files";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.Text = ".txt";
            // 
            // brx_DetalFrameTextFile
            // 
            this.brx_DetalFrameTextFile.Default = "";
            this.brx_DetalFrameTextFile.Label = "Text file";
            this.brx_DetalFrameTextFile.Location = new System.Drawing.Point(76, 71);
            this.brx_DetalFrameTextFile.Name = "brx_DetalFrameTextFile";
            this.brx_DetalFrameTextFile.OpenDialog.DefaultExt = "*.txt";
            this.brx_DetalFrameTextFile.OpenDialog.Filter = "Text Files|*.txt";
            this.brx_DetalFrameTextFile.Size = new System.Drawing.Size(271, 20);
            this.brx_DetalFrameTextFile.TabIndex = 12;
            this.brx_DetalFrameTextFile.Value = "";
            // 
            // lble2k
            // 
            this.lble2k.AutoSize = true;
            this.lble2k.Location = new System.Drawing.Point(6, 48);
            this.lble2k.Name = "lble2k";
            this.lble2k.Size = new System.Drawing.Size(64, 13);
            this.lble2k.Text = ".e2k or .s2k";
            // 
            // brx_DetailFrameModelFile
            // 
            this.brx_DetailFrameModelFile.Default = "";
            this.brx_DetailFrameModelFile.Label = "Etabs or Sap files";
            this.brx_DetailFrameModelFile.Location = new System.Drawing.Point(76, 45);
            this.brx_DetailFrameModelFile.Name = "brx_DetailFrameModelFile";
            this.brx_DetailFrameModelFile.OpenDialog.DefaultExt = "*.e2k";
            this.brx_DetailFrameModelFile.OpenDialog.Filter = "Etabs|*.e2k|Sap|*.s2k";
            this.brx_DetailFrameModelFile.Size = new System.Drawing.Size(271, 20);
            this.brx_DetailFrameModelFile.TabIndex = 10;
            this.brx_DetailFrameModelFile.Value = "";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 22);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(155, 13);
            this.lblType.Text = "Select .e2k or .s2k and .txt file";
            // 
            // DetailFrameFiles
            // 
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
