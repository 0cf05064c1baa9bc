using System.ComponentModel;
using System.Windows.Forms;


namespace NorreLia.UserInterface.Miscellaneous
{
        public partial class UCPlanLayout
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
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPlanLayout));
                        this.pictureBox1 = new System.Windows.Forms.PictureBox();
                        this.groupBox23 = new System.Windows.Forms.GroupBox();
                        this.pictureBox7 = new System.Windows.Forms.PictureBox();
                        this.dbl_jst_size = new DoubleBox();
                        this.Label46 = new System.Windows.Forms.Label();
                        this.groupBox22 = new System.Windows.Forms.GroupBox();
                        this.dbl_bm_size = new DoubleBox();
                        this.rdo_incbm2 = new RadioButton();
                        this.rdo_incbm1 = new RadioButton();
                        this.groupBox21 = new System.Windows.Forms.GroupBox();
                        this.chk_drawcolumntypes = new CheckBox();
                        this.dbl_col_size = new DoubleBox();
                        this.rdo_inccol2 = new RadioButton();
                        this.rdo_inccol1 = new RadioButton();
                        this.chk_axe_col_size = new CheckBox();
                        this.groupBox1 = new System.Windows.Forms.GroupBox();
                        this.groupBox23.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)this.pictureBox7).BeginInit();
                        this.groupBox22.SuspendLayout();
                        this.groupBox21.SuspendLayout();
                        this.groupBox1.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
                        this.SuspendLayout();
                        // 
                        // groupBox23
                        // 
                        this.groupBox23.Controls.Add(this.pictureBox7);
                        this.groupBox23.Controls.Add(this.dbl_jst_size);
                        this.groupBox23.Controls.Add(this.Label46);
                        this.groupBox23.ForeColor = System.Drawing.Color.Navy;
                        this.groupBox23.Location = new System.Drawing.Point(3, 221);
                        this.groupBox23.Name = "groupBox23";
                        this.groupBox23.Size = new System.Drawing.Size(266, 221);
                        this.groupBox23.TabIndex = 10;
                        this.groupBox23.TabStop = false;
                        this.groupBox23.Text = "Joists";
                        // 
                        // pictureBox7
                        // 
                        this.pictureBox7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                        this.pictureBox7.Image = (System.Drawing.Image)(resources.GetObject("pictureBox7.Image"));
                        this.pictureBox7.Location = new System.Drawing.Point(153, 17);
                        this.pictureBox7.Name = "pictureBox7";
                        this.pictureBox7.Size = new System.Drawing.Size(38, 20);
                        this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                        this.pictureBox7.TabIndex = 12;
                        this.pictureBox7.TabStop = false;
                        // 
                        // dbl_jst_size
                        // 
                        this.dbl_jst_size.AllowNegative = false;
                        this.dbl_jst_size.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                        this.dbl_jst_size.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.dbl_jst_size.Label = "joist size";
                        this.dbl_jst_size.Location = new System.Drawing.Point(197, 17);
                        this.dbl_jst_size.Name = "dbl_jst_size";
                        this.dbl_jst_size.Size = new System.Drawing.Size(58, 20);
                        this.dbl_jst_size.TabIndex = 0;
                        // 
                        // Label46
                        // 
                        this.Label46.AutoSize = true;
                        this.Label46.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.Label46.Location = new System.Drawing.Point(7, 20);
                        this.Label46.Name = "Label46";
                        this.Label46.Size = new System.Drawing.Size(49, 13);
                        this.Label46.Text = "Joist size";
                        // 
                        // groupBox22
                        // 
                        this.groupBox22.Controls.Add(this.dbl_bm_size);
                        this.groupBox22.Controls.Add(this.rdo_incbm2);
                        this.groupBox22.Controls.Add(this.rdo_incbm1);
                        this.groupBox22.ForeColor = System.Drawing.Color.Navy;
                        this.groupBox22.Location = new System.Drawing.Point(3, 135);
                        this.groupBox22.Name = "groupBox22";
                        this.groupBox22.Size = new System.Drawing.Size(266, 80);
                        this.groupBox22.TabIndex = 9;
                        this.groupBox22.TabStop = false;
                        this.groupBox22.Text = "Beams";
                        // 
                        // dbl_bm_size
                        // 
                        this.dbl_bm_size.AcceptsTab = true;
                        this.dbl_bm_size.AllowNegative = false;
                        this.dbl_bm_size.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                        this.dbl_bm_size.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.dbl_bm_size.Label = "beam size";
                        this.dbl_bm_size.Location = new System.Drawing.Point(193, 43);
                        this.dbl_bm_size.Name = "dbl_bm_size";
                        this.dbl_bm_size.Size = new System.Drawing.Size(64, 20);
                        this.dbl_bm_size.TabIndex = 2;
                        // 
                        // rdo_incbm2
                        // 
                        this.rdo_incbm2.AllowNull = true;
                        this.rdo_incbm2.AutoSize = true;
                        this.rdo_incbm2.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.rdo_incbm2.Label = "beam custom size";
                        this.rdo_incbm2.Location = new System.Drawing.Point(11, 46);
                        this.rdo_incbm2.Name = "rdo_incbm2";
                        this.rdo_incbm2.Size = new System.Drawing.Size(165, 17);
                        this.rdo_incbm2.TabIndex = 1;
                        this.rdo_incbm2.TabStop = true;
                        this.rdo_incbm2.Text = "Beams with custom sizes (cm)";
                        this.rdo_incbm2.UseVisualStyleBackColor = true;
                        // 
                        // rdo_incbm1
                        // 
                        this.rdo_incbm1.AllowNull = true;
                        this.rdo_incbm1.AutoSize = true;
                        this.rdo_incbm1.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.rdo_incbm1.Label = "beam actual size";
                        this.rdo_incbm1.Location = new System.Drawing.Point(11, 23);
                        this.rdo_incbm1.Name = "rdo_incbm1";
                        this.rdo_incbm1.Size = new System.Drawing.Size(137, 17);
                        this.rdo_incbm1.TabIndex = 0;
                        this.rdo_incbm1.Text = "Beams with actual sizes";
                        this.rdo_incbm1.UseVisualStyleBackColor = true;
                        // 
                        // groupBox21
                        // 
                        this.groupBox21.Controls.Add(this.chk_drawcolumntypes);
                        this.groupBox21.Controls.Add(this.dbl_col_size);
                        this.groupBox21.Controls.Add(this.rdo_inccol2);
                        this.groupBox21.Controls.Add(this.rdo_inccol1);
                        this.groupBox21.Controls.Add(this.chk_axe_col_size);
                        this.groupBox21.ForeColor = System.Drawing.Color.Navy;
                        this.groupBox21.Location = new System.Drawing.Point(3, 3);
                        this.groupBox21.Name = "groupBox21";
                        this.groupBox21.Size = new System.Drawing.Size(266, 126);
                        this.groupBox21.TabIndex = 8;
                        this.groupBox21.TabStop = false;
                        this.groupBox21.Text = "Columns";
                        // 
                        // chk_drawcolumntypes
                        // 
                        this.chk_drawcolumntypes.AllowNull = true;
                        this.chk_drawcolumntypes.AutoSize = true;
                        this.chk_drawcolumntypes.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.chk_drawcolumntypes.Label = "draw column dimension";
                        this.chk_drawcolumntypes.Location = new System.Drawing.Point(11, 94);
                        this.chk_drawcolumntypes.Name = "chk_drawcolumntypes";
                        this.chk_drawcolumntypes.Size = new System.Drawing.Size(116, 17);
                        this.chk_drawcolumntypes.TabIndex = 3;
                        this.chk_drawcolumntypes.Text = "Draw column types";
                        this.chk_drawcolumntypes.UseVisualStyleBackColor = true;
                        this.chk_drawcolumntypes.CheckedChanged += new System.EventHandler(this.chk_axe_col_size_CheckedChanged);
                        // 
                        // dbl_col_size
                        // 
                        this.dbl_col_size.AllowNegative = false;
                        this.dbl_col_size.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                        this.dbl_col_size.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.dbl_col_size.Label = "column size";
                        this.dbl_col_size.Location = new System.Drawing.Point(193, 40);
                        this.dbl_col_size.Name = "dbl_col_size";
                        this.dbl_col_size.Size = new System.Drawing.Size(64, 20);
                        this.dbl_col_size.TabIndex = 2;
                        // 
                        // rdo_inccol2
                        // 
                        this.rdo_inccol2.AllowNull = true;
                        this.rdo_inccol2.AutoSize = true;
                        this.rdo_inccol2.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.rdo_inccol2.Label = "column custom size";
                        this.rdo_inccol2.Location = new System.Drawing.Point(11, 43);
                        this.rdo_inccol2.Name = "rdo_inccol2";
                        this.rdo_inccol2.Size = new System.Drawing.Size(173, 17);
                        this.rdo_inccol2.TabIndex = 1;
                        this.rdo_inccol2.TabStop = true;
                        this.rdo_inccol2.Text = "Columns with custom sizes (cm)";
                        this.rdo_inccol2.UseVisualStyleBackColor = true;
                        // 
                        // rdo_inccol1
                        // 
                        this.rdo_inccol1.AllowNull = true;
                        this.rdo_inccol1.AutoSize = true;
                        this.rdo_inccol1.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.rdo_inccol1.Label = "column actual size";
                        this.rdo_inccol1.Location = new System.Drawing.Point(11, 20);
                        this.rdo_inccol1.Name = "rdo_inccol1";
                        this.rdo_inccol1.Size = new System.Drawing.Size(145, 17);
                        this.rdo_inccol1.TabIndex = 0;
                        this.rdo_inccol1.TabStop = true;
                        this.rdo_inccol1.Text = "Columns with actual sizes";
                        this.rdo_inccol1.UseVisualStyleBackColor = true;
                        // 
                        // chk_axe_col_size
                        // 
                        this.chk_axe_col_size.AllowNull = true;
                        this.chk_axe_col_size.AutoSize = true;
                        this.chk_axe_col_size.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.chk_axe_col_size.Label = "draw column dimension";
                        this.chk_axe_col_size.Location = new System.Drawing.Point(11, 71);
                        this.chk_axe_col_size.Name = "chk_axe_col_size";
                        this.chk_axe_col_size.Size = new System.Drawing.Size(143, 17);
                        this.chk_axe_col_size.TabIndex = 1;
                        this.chk_axe_col_size.Text = "Draw column dimensions";
                        this.chk_axe_col_size.UseVisualStyleBackColor = true;
                        this.chk_axe_col_size.CheckedChanged += new System.EventHandler(this.chk_axe_col_size_CheckedChanged);
                        // 
                        // groupBox1
                        // 
                        this.groupBox1.Controls.Add(this.pictureBox1);
                        this.groupBox1.Location = new System.Drawing.Point(275, 3);
                        this.groupBox1.Name = "groupBox1";
                        this.groupBox1.Size = new System.Drawing.Size(233, 438);
                        this.groupBox1.TabIndex = 11;
                        this.groupBox1.TabStop = false;
                        // 
                        // pictureBox1
                        // 
                        this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
                        this.pictureBox1.Location = new System.Drawing.Point(6, 16);
                        this.pictureBox1.Name = "pictureBox1";
                        this.pictureBox1.Size = new System.Drawing.Size(219, 412);
                        this.pictureBox1.TabIndex = 0;
                        this.pictureBox1.TabStop = false;
                        // 
                        // UCPlanLayout
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Controls.Add(this.groupBox1);
                        this.Controls.Add(this.groupBox23);
                        this.Controls.Add(this.groupBox22);
                        this.Controls.Add(this.groupBox21);
                        this.Name = "UCPlanLayout";
                        this.groupBox23.ResumeLayout(false);
                        this.groupBox23.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)this.pictureBox7).EndInit();
                        this.groupBox22.ResumeLayout(false);
                        this.groupBox22.PerformLayout();
                        this.groupBox21.ResumeLayout(false);
                        this.groupBox21.PerformLayout();
                        this.groupBox1.ResumeLayout(false);
                        ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
                        this.ResumeLayout(false);

                }
                #endregion
        }
}
