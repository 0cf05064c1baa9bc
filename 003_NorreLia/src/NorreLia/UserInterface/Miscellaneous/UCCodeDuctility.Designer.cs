namespace NorreLia.UserInterface.Miscellaneous
{
    partial class UCCodeDuctility
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private GroupBox groupBox2;
        private RadioButton rdo_duchi;
        private RadioButton rdo_ducint;
        private GroupBox groupBox1;
        private ComboBox cmb_tog_code;
        private RadioButton rdo_duclow;
        private System.Windows.Forms.LinkLabel lbl_ContactUs;
        private System.Windows.Forms.Label lbl_IncludeCode;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.groupBox2 = new GroupBox();
            this.rdo_duchi = new RadioButton();
            this.rdo_ducint = new RadioButton();
            this.rdo_duclow = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.lbl_ContactUs = new System.Windows.Forms.LinkLabel();
            this.cmb_tog_code = new ComboBox();
            this.lbl_IncludeCode = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdo_duchi);
            this.groupBox2.Controls.Add(this.rdo_ducint);
            this.groupBox2.Controls.Add(this.rdo_duclow);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(366, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(142, 126);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ductility";
            // 
            // rdo_duchi
            // 
            this.rdo_duchi.AllowNull = true;
            this.rdo_duchi.AutoSize = true;
            this.rdo_duchi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_duchi.Label = "Ductility";
            this.rdo_duchi.Location = new System.Drawing.Point(21, 83);
            this.rdo_duchi.Name = "rdo_duchi";
            this.rdo_duchi.Size = new System.Drawing.Size(47, 17);
            this.rdo_duchi.TabIndex = 2;
            this.rdo_duchi.TabStop = true;
            this.rdo_duchi.Text = "High";
            this.rdo_duchi.UseVisualStyleBackColor = true;
            this.rdo_duchi.CheckedChanged += new System.EventHandler(this.duchi_CheckedChanged);
            this.rdo_duchi.Click += new System.EventHandler(this.rdo_duchi_Click);
            // 
            // rdo_ducint
            // 
            this.rdo_ducint.AllowNull = true;
            this.rdo_ducint.AutoSize = true;
            this.rdo_ducint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_ducint.Label = "Ductility";
            this.rdo_ducint.Location = new System.Drawing.Point(21, 56);
            this.rdo_ducint.Name = "rdo_ducint";
            this.rdo_ducint.Size = new System.Drawing.Size(83, 17);
            this.rdo_ducint.TabIndex = 1;
            this.rdo_ducint.TabStop = true;
            this.rdo_ducint.Text = "Intermediate";
            this.rdo_ducint.UseVisualStyleBackColor = true;
            this.rdo_ducint.Click += new System.EventHandler(this.rdo_ducint_Click);
            // 
            // rdo_duclow
            // 
            this.rdo_duclow.AllowNull = true;
            this.rdo_duclow.AutoSize = true;
            this.rdo_duclow.Enabled = false;
            this.rdo_duclow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_duclow.Location = new System.Drawing.Point(21, 29);
            this.rdo_duclow.Name = "rdo_duclow";
            this.rdo_duclow.Size = new System.Drawing.Size(45, 17);
            this.rdo_duclow.TabIndex = 0;
            this.rdo_duclow.TabStop = true;
            this.rdo_duclow.Text = "Low";
            this.rdo_duclow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbl_ContactUs);
            this.groupBox1.Controls.Add(this.cmb_tog_code);
            this.groupBox1.Controls.Add(this.lbl_IncludeCode);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 126);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Code";
            // 
            // lbl_ContactUs
            // 
            this.lbl_ContactUs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_ContactUs.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lbl_ContactUs.LinkColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_ContactUs.Location = new System.Drawing.Point(217, 98);
            this.lbl_ContactUs.Name = "lbl_ContactUs";
            this.lbl_ContactUs.Size = new System.Drawing.Size(81, 13);
            this.lbl_ContactUs.TabIndex = 5;
            this.lbl_ContactUs.TabStop = true;
            this.lbl_ContactUs.Text = "Contact Us";
            this.lbl_ContactUs.Visible = false;
            this.lbl_ContactUs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbl_ContactUs_LinkClicked);
            // 
            // cmb_tog_code
            // 
            this.cmb_tog_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_tog_code.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_tog_code.FormattingEnabled = true;
            this.cmb_tog_code.Label = "Code";
            this.cmb_tog_code.Location = new System.Drawing.Point(6, 19);
            this.cmb_tog_code.Name = "cmb_tog_code";
            this.cmb_tog_code.Size = new System.Drawing.Size(339, 21);
            this.cmb_tog_code.TabIndex = 2;
            this.cmb_tog_code.SelectedIndexChanged += new System.EventHandler(this.cmb_tog_code_SelectedIndexChanged);
            // 
            // lbl_IncludeCode
            // 
            this.lbl_IncludeCode.AutoSize = true;
            this.lbl_IncludeCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_IncludeCode.Location = new System.Drawing.Point(6, 98);
            this.lbl_IncludeCode.Name = "lbl_IncludeCode";
            this.lbl_IncludeCode.Size = new System.Drawing.Size(205, 13);
            this.lbl_IncludeCode.TabIndex = 4;
            this.lbl_IncludeCode.Text = "To include the code in your region, please";
            this.lbl_IncludeCode.Visible = false;
            // 
            // UCCodeDuctility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UCCodeDuctility";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
