using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface.Miscellaneous
{
	partial class Form_MoreInfo
	{
		private System.ComponentModel.IContainer components = null;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MoreInfo));
			this.label1 = new System.Windows.Forms.Label();
			this.btn_Close = new System.Windows.Forms.Button();
			this.lbl_message = new System.Windows.Forms.Label();
			this.lbl_Message2019 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(26, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(225, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "When you set this parameter on Automatically:";
			// 
			// btn_Close
			// 
			this.btn_Close.Location = new System.Drawing.Point(264, 144);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(75, 23);
			this.btn_Close.TabIndex = 2;
			this.btn_Close.Text = "Close";
			this.btn_Close.UseVisualStyleBackColor = true;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// lbl_message
			// 
			this.lbl_message.Location = new System.Drawing.Point(26, 59);
			this.lbl_message.Name = "lbl_message";
			this.lbl_message.Size = new System.Drawing.Size(313, 20);
			this.lbl_message.TabIndex = 3;
			this.lbl_message.Text = "F'c and Fy are read from source program, ETABS or SAP.";
			this.lbl_message.Visible = false;
			// 
			// lbl_Message2019
			// 
			this.lbl_Message2019.Location = new System.Drawing.Point(26, 59);
			this.lbl_Message2019.Name = "lbl_Message2019";
			this.lbl_Message2019.Size = new System.Drawing.Size(313, 82);
			this.lbl_Message2019.TabIndex = 1;
			this.lbl_Message2019.Text = resources.GetString("lbl_Message2019.Text");
			this.lbl_Message2019.Visible = false;
			// 
			// Form_MoreInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(371, 194);
			this.Controls.Add(this.lbl_message);
			this.Controls.Add(this.btn_Close);
			this.Controls.Add(this.lbl_Message2019);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Form_MoreInfo";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "More info";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_Close;
		private System.Windows.Forms.Label lbl_message;
		private System.Windows.Forms.Label lbl_Message2019;
	}
}
