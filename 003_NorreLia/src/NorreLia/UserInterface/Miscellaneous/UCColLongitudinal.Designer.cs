using System.Windows.Forms;
using System.ComponentModel;

namespace NorreLia.UserInterface.Miscellaneous
{
    partial class UCColLongitudinal
    {
        private System.ComponentModel.IContainer components = null;
        private Label Label12;
        private DoubleBox dbl_kam_hei;
        private DoubleBox dbl_kam_ang;
        private Label Label11;
        private Label Label10;
        private DoubleBox dbl_ovl_posi;
        private Label Label9;
        private GroupBox groupBox4;
        private DoubleBox dbl_col_clear_cover;
        private Label col_cl_cov_text;
        private RadioButton rdo_column_cover_mode1;
        private RadioButton rdo_column_cover_mode0;
        private GroupBox groupBox1;
        private GroupBox groupBox6;
        private PictureBox pictureBox1;
        private GroupBox groupBox2;
        private CheckBox chk_mergeFirstColumn;
        #region Component Designer

        public UCColLongitudinal()
        {
            InitializeComponent();
        }
        public override void OnRun()
        {
            base.OnRun();
            Binder.Bind(col_cl_cov_text, "enabled", rdo_column_cover_mode1);
            Binder.Bind(dbl_col_clear_cover, "enabled", rdo_column_cover_mode1);
            ShowImage();
        }
        private void ShowImage()
        {
            pictureBox1.Image = Resource.column1;
            if (dbl_ovl_posi.Focused)
                pictureBox1.Image = Assistant.CombineTwoImages(pictureBox1.Image, Resource.column_ovpos);
        }
        private void dbl_ovl_posi_Leave(object sender, System.EventArgs e)
        {
            ShowImage();
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCColLongitudinal));
            this.Label12 = new Label();
            this.dbl_kam_hei = new DoubleBox();
            this.dbl_kam_ang = new DoubleBox();
            this.Label11 = new Label();
            this.Label10 = new Label();
            this.dbl_ovl_posi = new DoubleBox();
            this.Label9 = new Label();
            this.groupBox4 = new GroupBox();
            this.dbl_col_clear_cover = new DoubleBox();
            this.col_cl_cov_text = new Label();
            this.rdo_column_cover_mode1 = new RadioButton();
            this.rdo_column_cover_mode0 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.groupBox6 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.groupBox2 = new GroupBox();
            this.chk_mergeFirstColumn = new CheckBox();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label12
            // 
            this.Label12.AutoSize = true;
            this.Label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label12.Location = new System.Drawing.Point(8, 79);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(116, 13);
            this.Label12.Text = "Overlap lag height (cm)";
            // 
            // dbl_kam_hei
            // 
            this.dbl_kam_hei.AllowNegative = false;
            this.dbl_kam_hei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_kam_hei.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_kam_hei.Label = "Overlap lag height";
            this.dbl_kam_hei.Location = new System.Drawing.Point(254, 76);
            this.dbl_kam_hei.Name = "dbl_kam_hei";
            this.dbl_kam_hei.Size = new System.Drawing.Size(62, 20);
            this.dbl_kam_hei.TabIndex = 16;
            // 
            // dbl_kam_ang
            // 
            this.dbl_kam_ang.AllowNegative = false;
            this.dbl_kam_ang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_kam_ang.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_kam_ang.Label = "Overlap Leg Angle";
            this.dbl_kam_ang.Location = new System.Drawing.Point(254, 50);
            this.dbl_kam_ang.Name = "dbl_kam_ang";
            this.dbl_kam_ang.Size = new System.Drawing.Size(62, 20);
            this.dbl_kam_ang.TabIndex = 15;
            // 
            // Label11
            // 
            this.Label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label11.AutoSize = true;
            this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label11.Location = new System.Drawing.Point(224, 53);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(20, 13);
            this.Label11.Text = "1/";
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label10.Location = new System.Drawing.Point(8, 53);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(90, 13);
            this.Label10.Text = "Overlap lag angle";
            // 
            // dbl_ovl_posi
            // 
            this.dbl_ovl_posi.AllowNegative = false;
            this.dbl_ovl_posi.AllowZero = true;
            this.dbl_ovl_posi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_ovl_posi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_ovl_posi.Label = "Overlap Position";
            this.dbl_ovl_posi.Location = new System.Drawing.Point(254, 24);
            this.dbl_ovl_posi.Maximum = 100D;
            this.dbl_ovl_posi.Name = "dbl_ovl_posi";
            this.dbl_ovl_posi.Size = new System.Drawing.Size(62, 20);
            this.dbl_ovl_posi.TabIndex = 14;
            this.dbl_ovl_posi.Enter += new System.EventHandler(dbl_ovl_posi_Leave);
            this.dbl_ovl_posi.Leave += new System.EventHandler(this.dbl_ovl_posi_Leave);
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label9.Location = new System.Drawing.Point(8, 27);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(100, 13);
            this.Label9.Text = "Overlap position (%)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dbl_col_clear_cover);
            this.groupBox4.Controls.Add(this.col_cl_cov_text);
            this.groupBox4.Controls.Add(this.rdo_column_cover_mode1);
            this.groupBox4.Controls.Add(this.rdo_column_cover_mode0);
            this.groupBox4.ForeColor = System.Drawing.Color.Navy;
            this.groupBox4.Location = new System.Drawing.Point(3, 193);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 113);
            this.groupBox4.TabIndex = 20;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Cover";
            // 
            // dbl_col_clear_cover
            // 
            this.dbl_col_clear_cover.AllowNegative = false;
            this.dbl_col_clear_cover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_col_clear_cover.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_col_clear_cover.Label = "Clear Cover";
            this.dbl_col_clear_cover.Location = new System.Drawing.Point(254, 65);
            this.dbl_col_clear_cover.Name = "dbl_col_clear_cover";
            this.dbl_col_clear_cover.Size = new System.Drawing.Size(62, 20);
            this.dbl_col_clear_cover.TabIndex = 3;
            // 
            // col_cl_cov_text
            // 
            this.col_cl_cov_text.AutoSize = true;
            this.col_cl_cov_text.ForeColor = System.Drawing.SystemColors.ControlText;
            this.col_cl_cov_text.Location = new System.Drawing.Point(55, 72);
            this.col_cl_cov_text.Name = "col_cl_cov_text";
            this.col_cl_cov_text.Size = new System.Drawing.Size(84, 13);
            this.col_cl_cov_text.Text = "Clear cover (cm)";
            // 
            // rdo_column_cover_mode1
            // 
            this.rdo_column_cover_mode1.AllowNull = true;
            this.rdo_column_cover_mode1.AutoSize = true;
            this.rdo_column_cover_mode1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_column_cover_mode1.Location = new System.Drawing.Point(9, 48);
            this.rdo_column_cover_mode1.Name = "rdo_column_cover_mode1";
            this.rdo_column_cover_mode1.Size = new System.Drawing.Size(60, 17);
            this.rdo_column_cover_mode1.TabIndex = 1;
            this.rdo_column_cover_mode1.TabStop = true;
            this.rdo_column_cover_mode1.Text = "Custom";
            this.rdo_column_cover_mode1.UseVisualStyleBackColor = true;
            // 
            // rdo_column_cover_mode0
            // 
            this.rdo_column_cover_mode0.AllowNull = true;
            this.rdo_column_cover_mode0.AutoSize = true;
            this.rdo_column_cover_mode0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_column_cover_mode0.Location = new System.Drawing.Point(9, 25);
            this.rdo_column_cover_mode0.Name = "rdo_column_cover_mode0";
            this.rdo_column_cover_mode0.Size = new System.Drawing.Size(144, 17);
            this.rdo_column_cover_mode0.TabIndex = 0;
            this.rdo_column_cover_mode0.TabStop = true;
            this.rdo_column_cover_mode0.Text = "Use source program data";
            this.rdo_column_cover_mode0.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Label9);
            this.groupBox1.Controls.Add(this.dbl_ovl_posi);
            this.groupBox1.Controls.Add(this.Label12);
            this.groupBox1.Controls.Add(this.Label10);
            this.groupBox1.Controls.Add(this.dbl_kam_hei);
            this.groupBox1.Controls.Add(this.Label11);
            this.groupBox1.Controls.Add(this.dbl_kam_ang);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(3, 75);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 112);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Overlap";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pictureBox1);
            this.groupBox6.Location = new System.Drawing.Point(337, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(175, 439);
            this.groupBox6.TabIndex = 22;
            this.groupBox6.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(161, 418);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chk_mergeFirstColumn);
            this.groupBox2.ForeColor = System.Drawing.Color.Navy;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 66);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reinforcement";
            // 
            // chk_mergeFirstColumn
            // 
            this.chk_mergeFirstColumn.AllowNull = true;
            this.chk_mergeFirstColumn.AutoSize = true;
            this.chk_mergeFirstColumn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_mergeFirstColumn.Location = new System.Drawing.Point(11, 23);
            this.chk_mergeFirstColumn.Name = "chk_mergeFirstColumn";
            this.chk_mergeFirstColumn.Size = new System.Drawing.Size(253, 17);
            this.chk_mergeFirstColumn.TabIndex = 0;
            this.chk_mergeFirstColumn.Text = "Merge column rebar with foundation dowel rebar";
            this.chk_mergeFirstColumn.UseVisualStyleBackColor = true;
            // 
            // UCColLongitudinal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Name = "UCColLongitudinal";
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
