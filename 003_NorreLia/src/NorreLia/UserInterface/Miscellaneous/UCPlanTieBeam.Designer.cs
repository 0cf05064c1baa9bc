using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class UCPlanTieBeam:UCBase
    {
        #region COMPONENT DESIGNER GENERATED CODE

        //Required by windows form
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.dbl_tless4 = new DoubleBox();
            this.dbl_tless3 = new DoubleBox();
            this.dbl_tless22 = new DoubleBox();
            this.dbl_tless2 = new DoubleBox();
            this.dbl_tless12 = new DoubleBox();
            this.dbl_tless1 = new DoubleBox();
            this.Label29 = new System.Windows.Forms.Label();
            this.int_tinm3 = new IntBox();
            this.Label30 = new System.Windows.Forms.Label();
            this.int_tinm2 = new IntBox();
            this.Label31 = new System.Windows.Forms.Label();
            this.int_tinm1 = new IntBox();
            this.Label43 = new System.Windows.Forms.Label();
            this.Label32 = new System.Windows.Forms.Label();
            this.Label41 = new System.Windows.Forms.Label();
            this.Label34 = new System.Windows.Forms.Label();
            this.Label42 = new System.Windows.Forms.Label();
            this.Label33 = new System.Windows.Forms.Label();
            this.Label37 = new System.Windows.Forms.Label();
            this.Label36 = new System.Windows.Forms.Label();
            this.Label38 = new System.Windows.Forms.Label();
            this.Label35 = new System.Windows.Forms.Label();
            this.Label39 = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.groupBox19.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.dbl_tless4);
            this.groupBox19.Controls.Add(this.dbl_tless3);
            this.groupBox19.Controls.Add(this.dbl_tless22);
            this.groupBox19.Controls.Add(this.dbl_tless2);
            this.groupBox19.Controls.Add(this.dbl_tless12);
            this.groupBox19.Controls.Add(this.dbl_tless1);
            this.groupBox19.Controls.Add(this.Label29);
            this.groupBox19.Controls.Add(this.int_tinm3);
            this.groupBox19.Controls.Add(this.Label30);
            this.groupBox19.Controls.Add(this.int_tinm2);
            this.groupBox19.Controls.Add(this.Label31);
            this.groupBox19.Controls.Add(this.int_tinm1);
            this.groupBox19.Controls.Add(this.Label43);
            this.groupBox19.Controls.Add(this.Label32);
            this.groupBox19.Controls.Add(this.Label41);
            this.groupBox19.Controls.Add(this.Label34);
            this.groupBox19.Controls.Add(this.Label42);
            this.groupBox19.Controls.Add(this.Label33);
            this.groupBox19.Controls.Add(this.Label37);
            this.groupBox19.Controls.Add(this.Label36);
            this.groupBox19.Controls.Add(this.Label38);
            this.groupBox19.Controls.Add(this.Label35);
            this.groupBox19.Controls.Add(this.Label39);
            this.groupBox19.Controls.Add(this.Label40);
            this.groupBox19.ForeColor = System.Drawing.Color.Navy;
            this.groupBox19.Location = new System.Drawing.Point(3, 3);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(505, 439);
            this.groupBox19.TabIndex = 42;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Tie Beams";
            // 
            // dbl_tless4
            // 
            this.dbl_tless4.AllowNegative = false;
            this.dbl_tless4.AllowZero = true;
            this.dbl_tless4.Bind = false;
            this.dbl_tless4.Enabled = false;
            this.dbl_tless4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tless4.Label = "tie range 4";
            this.dbl_tless4.Location = new System.Drawing.Point(252, 127);
            this.dbl_tless4.Name = "dbl_tless4";
            this.dbl_tless4.Size = new System.Drawing.Size(55, 20);
            this.dbl_tless4.TabIndex = 59;
            // 
            // dbl_tless3
            // 
            this.dbl_tless3.AllowNegative = false;
            this.dbl_tless3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tless3.Label = "tie range 3";
            this.dbl_tless3.Location = new System.Drawing.Point(252, 101);
            this.dbl_tless3.Name = "dbl_tless3";
            this.dbl_tless3.Size = new System.Drawing.Size(55, 20);
            this.dbl_tless3.TabIndex = 2; this.dbl_tless3.TextChanged += new System.EventHandler(this.dbl_tless3_TextChanged);
            // 
            // dbl_tless22
            // 
            this.dbl_tless22.AllowNegative = false;
            this.dbl_tless22.AllowZero = true;
            this.dbl_tless22.Bind = false;
            this.dbl_tless22.Enabled = false;
            this.dbl_tless22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tless22.Label = "gap";
            this.dbl_tless22.Location = new System.Drawing.Point(81, 101);
            this.dbl_tless22.Name = "dbl_tless22";
            this.dbl_tless22.Size = new System.Drawing.Size(55, 20);
            this.dbl_tless22.TabIndex = 57;
            // 
            // dbl_tless2
            // 
            this.dbl_tless2.AllowNegative = false;
            this.dbl_tless2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tless2.Label = "tie range 2";
            this.dbl_tless2.Location = new System.Drawing.Point(252, 75);
            this.dbl_tless2.Name = "dbl_tless2";
            this.dbl_tless2.Size = new System.Drawing.Size(55, 20);
            this.dbl_tless2.TabIndex = 1; this.dbl_tless2.TextChanged += new System.EventHandler(this.dbl_tless2_TextChanged);
            // 
            // dbl_tless12
            // 
            this.dbl_tless12.AllowNegative = false;
            this.dbl_tless12.AllowZero = true;
            this.dbl_tless12.Bind = false;
            this.dbl_tless12.Enabled = false;
            this.dbl_tless12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tless12.Label = "gap";
            this.dbl_tless12.Location = new System.Drawing.Point(81, 75);
            this.dbl_tless12.Name = "dbl_tless12";
            this.dbl_tless12.Size = new System.Drawing.Size(55, 20);
            this.dbl_tless12.TabIndex = 55;
            // 
            // dbl_tless1
            // 
            this.dbl_tless1.AllowNegative = false;
            this.dbl_tless1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_tless1.Label = "tie range 1";
            this.dbl_tless1.Location = new System.Drawing.Point(252, 49);
            this.dbl_tless1.Name = "dbl_tless1";
            this.dbl_tless1.Size = new System.Drawing.Size(55, 20);
            this.dbl_tless1.TabIndex = 0; this.dbl_tless1.TextChanged += new System.EventHandler(this.dbl_tless1_TextChanged);
            // 
            // Label29
            // 
            this.Label29.AutoSize = true;
            this.Label29.ForeColor = System.Drawing.Color.Navy;
            this.Label29.Location = new System.Drawing.Point(381, 27);
            this.Label29.Name = "Label29";
            this.Label29.Size = new System.Drawing.Size(57, 13);
            this.Label29.Text = "Tie Beams";
            // 
            // int_tinm3
            // 
            this.int_tinm3.AllowNegative = false;
            this.int_tinm3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.int_tinm3.Label = "tie number 3";
            this.int_tinm3.Location = new System.Drawing.Point(384, 127);
            this.int_tinm3.Name = "int_tinm3";
            this.int_tinm3.Size = new System.Drawing.Size(55, 20);
            this.int_tinm3.TabIndex = 5;
            // 
            // Label30
            // 
            this.Label30.AutoSize = true;
            this.Label30.ForeColor = System.Drawing.Color.Navy;
            this.Label30.Location = new System.Drawing.Point(123, 27);
            this.Label30.Name = "Label30";
            this.Label30.Size = new System.Drawing.Size(117, 13);
            this.Label30.Text = "<---------- Range ---------->";
            // 
            // int_tinm2
            // 
            this.int_tinm2.AllowNegative = false;
            this.int_tinm2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.int_tinm2.Label = "tie number 2";
            this.int_tinm2.Location = new System.Drawing.Point(384, 101);
            this.int_tinm2.Name = "int_tinm2";
            this.int_tinm2.Size = new System.Drawing.Size(55, 20);
            this.int_tinm2.TabIndex = 4;
            // 
            // Label31
            // 
            this.Label31.AutoSize = true;
            this.Label31.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label31.Location = new System.Drawing.Point(176, 56);
            this.Label31.Name = "Label31";
            this.Label31.Size = new System.Drawing.Size(57, 13);
            this.Label31.Text = "Less Than";
            // 
            // int_tinm1
            // 
            this.int_tinm1.AllowNegative = false;
            this.int_tinm1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.int_tinm1.Label = "tie number 1";
            this.int_tinm1.Location = new System.Drawing.Point(384, 75);
            this.int_tinm1.Name = "int_tinm1";
            this.int_tinm1.Size = new System.Drawing.Size(55, 20);
            this.int_tinm1.TabIndex = 3;
            // 
            // Label43
            // 
            this.Label43.AutoSize = true;
            this.Label43.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label43.Location = new System.Drawing.Point(381, 52);
            this.Label43.Name = "Label43";
            this.Label43.Size = new System.Drawing.Size(70, 13);
            this.Label43.Text = "Not Required";
            // 
            // Label32
            // 
            this.Label32.AutoSize = true;
            this.Label32.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label32.Location = new System.Drawing.Point(312, 56);
            this.Label32.Name = "Label32";
            this.Label32.Size = new System.Drawing.Size(21, 13);
            this.Label32.Text = "(m)";
            // 
            // Label41
            // 
            this.Label41.AutoSize = true;
            this.Label41.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label41.Location = new System.Drawing.Point(312, 134);
            this.Label41.Name = "Label41";
            this.Label41.Size = new System.Drawing.Size(21, 13);
            this.Label41.Text = "(m)";
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label34.Location = new System.Drawing.Point(26, 82);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(30, 13);
            this.Label34.Text = "From";
            // 
            // Label42
            // 
            this.Label42.AutoSize = true;
            this.Label42.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label42.Location = new System.Drawing.Point(176, 134);
            this.Label42.Name = "Label42";
            this.Label42.Size = new System.Drawing.Size(66, 13);
            this.Label42.Text = "Greater than";
            // 
            // Label33
            // 
            this.Label33.AutoSize = true;
            this.Label33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label33.Location = new System.Drawing.Point(137, 82);
            this.Label33.Name = "Label33";
            this.Label33.Size = new System.Drawing.Size(21, 13);
            this.Label33.Text = "(m)";
            // 
            // Label37
            // 
            this.Label37.AutoSize = true;
            this.Label37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label37.Location = new System.Drawing.Point(312, 108);
            this.Label37.Name = "Label37";
            this.Label37.Size = new System.Drawing.Size(21, 13);
            this.Label37.Text = "(m)";
            // 
            // Label36
            // 
            this.Label36.AutoSize = true;
            this.Label36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label36.Location = new System.Drawing.Point(176, 82);
            this.Label36.Name = "Label36";
            this.Label36.Size = new System.Drawing.Size(16, 13);
            this.Label36.Text = "to";
            // 
            // Label38
            // 
            this.Label38.AutoSize = true;
            this.Label38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label38.Location = new System.Drawing.Point(176, 108);
            this.Label38.Name = "Label38";
            this.Label38.Size = new System.Drawing.Size(16, 13);
            this.Label38.Text = "to";
            // 
            // Label35
            // 
            this.Label35.AutoSize = true;
            this.Label35.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label35.Location = new System.Drawing.Point(312, 82);
            this.Label35.Name = "Label35";
            this.Label35.Size = new System.Drawing.Size(21, 13);
            this.Label35.Text = "(m)";
            // 
            // Label39
            // 
            this.Label39.AutoSize = true;
            this.Label39.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label39.Location = new System.Drawing.Point(137, 108);
            this.Label39.Name = "Label39";
            this.Label39.Size = new System.Drawing.Size(21, 13);
            this.Label39.Text = "(m)";
            // 
            // Label40
            // 
            this.Label40.AutoSize = true;
            this.Label40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label40.Location = new System.Drawing.Point(26, 108);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(30, 13);
            this.Label40.Text = "From";
            // 
            // UCPlanTieBeam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox19);
            this.Name = "UCPlanTieBeam";
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
