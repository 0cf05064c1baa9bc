using NorreLia.Application;

namespace NorreLia.UserInterface.Miscellaneous
{
    partial class UCAxis
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox axe_mode;
        private RadioButton rdo_current_axe_mode2;
        private RadioButton rdo_current_axe_mode1;
        private GroupBox groupBox1;
        private ComboBox cmb_tarltnm;
        private Label Label23;
        private Label Label21;
        private Label label1;
        private DoubleBox dbl_axeExtensionLength;
        private DoubleBox dbl_tarcirdia;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.axe_mode = new GroupBox();
            this.rdo_current_axe_mode2 = new RadioButton();
            this.rdo_current_axe_mode1 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.dbl_axeExtensionLength = new DoubleBox();
            this.cmb_tarltnm = new ComboBox();
            this.Label23 = new Label();
            this.dbl_tarcirdia = new DoubleBox();
            this.Label21 = new Label();
            this.axe_mode.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // axe_mode
            // 
            this.axe_mode.Controls.Add(this.rdo_current_axe_mode2);
            this.axe_mode.Controls.Add(this.rdo_current_axe_mode1);
            this.axe_mode.ForeColor = System.Drawing.Color.Navy;
            this.axe_mode.Location = new System.Drawing.Point(3, 3);
            this.axe_mode.Name = "axe_mode";
            this.axe_mode.Size = new System.Drawing.Size(238, 109);
            this.axe_mode.TabIndex = 3;
            this.axe_mode.TabStop = false;
            this.axe_mode.Text = "Axes Mode";
            // 
            // rdo_current_axe_mode2
            // 
            this.rdo_current_axe_mode2.AllowNull = true;
            this.rdo_current_axe_mode2.AutoSize = true;
            this.rdo_current_axe_mode2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_current_axe_mode2.Label = "valdanex axis";
            this.rdo_current_axe_mode2.Location = new System.Drawing.Point(10, 52);
            this.rdo_current_axe_mode2.Name = "rdo_current_axe_mode2";
            this.rdo_current_axe_mode2.Size = new System.Drawing.Size(91, 17);
            this.rdo_current_axe_mode2.TabIndex = 1;
            this.rdo_current_axe_mode2.TabStop = true;
            this.rdo_current_axe_mode2.Text = "VALDANEX Axes";
            this.rdo_current_axe_mode2.UseVisualStyleBackColor = true;
            // 
            // rdo_current_axe_mode1
            // 
            this.rdo_current_axe_mode1.AllowNull = true;
            this.rdo_current_axe_mode1.AutoSize = true;
            this.rdo_current_axe_mode1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_current_axe_mode1.Label = "source axis";
            this.rdo_current_axe_mode1.Location = new System.Drawing.Point(10, 24);
            this.rdo_current_axe_mode1.Name = "rdo_current_axe_mode1";
            this.rdo_current_axe_mode1.Size = new System.Drawing.Size(125, 17);
            this.rdo_current_axe_mode1.TabIndex = 0;
            this.rdo_current_axe_mode1.TabStop = true;
            this.rdo_current_axe_mode1.Text = "Source program axes";
            this.rdo_current_axe_mode1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dbl_axeExtensionLength);
            this.groupBox1.Controls.Add(this.cmb_tarltnm);
            this.groupBox1.Controls.Add(this.Label23);
            this.groupBox1.Controls.Add(this.dbl_tarcirdia);
            this.groupBox1.Controls.Add(this.Label21);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(247, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(262, 109);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Miscellaneous";
            // 
            // cmb_tarltnm
            // 
            this.cmb_tarltnm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_tarltnm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_tarltnm.FormattingEnabled = true;
            this.cmb_tarltnm.Label = "axis linetype";
            this.cmb_tarltnm.Location = new System.Drawing.Point(106, 20);
            this.cmb_tarltnm.Name = "cmb_tarltnm";
            this.cmb_tarltnm.Size = new System.Drawing.Size(150, 21);
            this.cmb_tarltnm.TabIndex = 8;
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label23.Location = new System.Drawing.Point(7, 54);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(83, 13);
            this.Label23.Text = "Bubble diameter";
            // 
            // dbl_tarcirdia
            // 
            this.dbl_tarcirdia.AllowNegative = false;
            this.dbl_tarcirdia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_tarcirdia.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tarcirdia.Label = "Bubble diameter";
            this.dbl_tarcirdia.Location = new System.Drawing.Point(198, 51);
            this.dbl_tarcirdia.Name = "dbl_tarcirdia";
            this.dbl_tarcirdia.Size = new System.Drawing.Size(58, 20);
            this.dbl_tarcirdia.TabIndex = 7;
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label21.Location = new System.Drawing.Point(7, 23);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(72, 13);
            this.Label21.Text = "Axes line type";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(7, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(175, 13);
            this.label1.Text = "Axes line extension length (Layouts)";
            // 
            // dbl_axeExtensionLength
            // 
            this.dbl_axeExtensionLength.AllowNegative = false;
            this.dbl_axeExtensionLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_axeExtensionLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_axeExtensionLength.Label = "Axes line extension length";
            this.dbl_axeExtensionLength.Location = new System.Drawing.Point(198, 77);
            this.dbl_axeExtensionLength.Name = "dbl_axeExtensionLength";
            this.dbl_axeExtensionLength.Size = new System.Drawing.Size(58, 20);
            this.dbl_axeExtensionLength.TabIndex = 17;
            // 
            // UCAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.axe_mode);
            this.Name = "UCAxis";
            this.axe_mode.ResumeLayout(false);
            this.axe_mode.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
