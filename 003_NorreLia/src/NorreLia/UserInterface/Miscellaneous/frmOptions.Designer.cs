using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
	partial class frmOptions
	{
		private System.ComponentModel.IContainer components = null;
		private Button help;
        private ButtonOK close;
        private ButtonCancel cancel;
        private ImageList imageList1;
        private Label label1;
		
		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.treeSettings = new TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.help = new Button();
            this.close = new ButtonOK();
            this.cancel = new ButtonCancel();
            this.label1 = new Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeSettings
            // 
            this.treeSettings.AllowNull = true;
            resources.ApplyResources(this.treeSettings, "treeSettings");
            this.treeSettings.FullRowSelect = true;
            this.treeSettings.HideSelection = false;
            this.treeSettings.ImageList = this.imageList1;
            this.treeSettings.LineColor = System.Drawing.Color.Silver;
            this.treeSettings.Name = "treeSettings";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "s-off");
            this.imageList1.Images.SetKeyName(1, "s-on");
            this.imageList1.Images.SetKeyName(2, "felesh-off");
            this.imageList1.Images.SetKeyName(3, "felesh-on");
            this.imageList1.Images.SetKeyName(4, "shearwall");
            this.imageList1.Images.SetKeyName(5, "Beam");
            this.imageList1.Images.SetKeyName(6, "Column");
            this.imageList1.Images.SetKeyName(7, "general");
            this.imageList1.Images.SetKeyName(8, "Plan");
            this.imageList1.Images.SetKeyName(9, "fond");
            this.imageList1.Images.SetKeyName(10, "general2");
            // 
            // help
            // 
            resources.ApplyResources(this.help, "help");
            this.help.Name = "help";
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // close
            // 
            resources.ApplyResources(this.close, "close");
            this.close.Name = "close";
            this.close.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancel, "cancel");
            this.cancel.Name = "cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.help);
            this.Controls.Add(this.close);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.treeSettings);
            this.Controls.Add(this.pictureBox1);
            this.Name = "frmOptions";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		internal System.Windows.Forms.PictureBox pictureBox1;
        private TreeView treeSettings;
    }
}
