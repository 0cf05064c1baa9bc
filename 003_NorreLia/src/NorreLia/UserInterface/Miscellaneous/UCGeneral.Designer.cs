namespace NorreLia.UserInterface.Miscellaneous
{
    partial class UCGeneral
    {
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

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
            this.dbl_bararer = new DoubleBox();
            this.Label8 = new Label();
            this.Label3 = new Label();
            this.Label2 = new Label();
            this.dbl_offset_model_draft = new DoubleBox();
            this.dbl_fondh = new DoubleBox();
            this.groupBox2 = new GroupBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dbl_bararer
            // 
            this.dbl_bararer.AllowNegative = false;
            this.dbl_bararer.AllowZero = true;
            this.dbl_bararer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_bararer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_bararer.Label = "Bar Area Error";
            this.dbl_bararer.Location = new System.Drawing.Point(430, 79);
            this.dbl_bararer.Name = "dbl_bararer";
            this.dbl_bararer.Size = new System.Drawing.Size(62, 20);
            this.dbl_bararer.TabIndex = 5;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label8.Location = new System.Drawing.Point(12, 83);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(110, 13);
            this.Label8.Text = "Rebar area error (cm²)";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label3.Location = new System.Drawing.Point(12, 52);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(108, 13);
            this.Label3.Text = "Story level offset (cm)";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label2.Location = new System.Drawing.Point(12, 26);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(115, 13);
            this.Label2.Text = "Foundation height (cm)";
            // 
            // dbl_offset_model_draft
            // 
            this.dbl_offset_model_draft.AllowZero = true;
            this.dbl_offset_model_draft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_offset_model_draft.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_offset_model_draft.Label = "Story Level Offset";
            this.dbl_offset_model_draft.Location = new System.Drawing.Point(430, 49);
            this.dbl_offset_model_draft.Name = "dbl_offset_model_draft";
            this.dbl_offset_model_draft.Size = new System.Drawing.Size(62, 20);
            this.dbl_offset_model_draft.TabIndex = 11;
            // 
            // dbl_fondh
            // 
            this.dbl_fondh.AllowNegative = false;
            this.dbl_fondh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_fondh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_fondh.Label = "Foundation Height";
            this.dbl_fondh.Location = new System.Drawing.Point(430, 23);
            this.dbl_fondh.Name = "dbl_fondh";
            this.dbl_fondh.Size = new System.Drawing.Size(62, 20);
            this.dbl_fondh.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Label8);
            this.groupBox2.Controls.Add(this.dbl_bararer);
            this.groupBox2.Controls.Add(this.Label2);
            this.groupBox2.Controls.Add(this.Label3);
            this.groupBox2.Controls.Add(this.dbl_fondh);
            this.groupBox2.Controls.Add(this.dbl_offset_model_draft);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(506, 129);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Miscellaneous";
            // 
            // UCGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "UCGeneral";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private DoubleBox dbl_bararer;

        private Label Label8;
        private Label Label3;
        private Label Label2;
        private DoubleBox dbl_offset_model_draft;
        private DoubleBox dbl_fondh;
        private GroupBox groupBox2;
    }
}
