namespace NorreLia.UserInterface.Miscellaneous
{
    #pragma warning disable 1591
    partial class UCWallDrafting
    {
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_tog_draw_3d = new CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.rdo_hatchpattern1 = new RadioButton();
            this.rdo_hatchpattern = new RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.lable22 = new System.Windows.Forms.Label();
            this.lable21 = new System.Windows.Forms.Label();
            this.lable20 = new System.Windows.Forms.Label();
            this.cmb_spandrel_scale = new ComboBox();
            this.cmb_sec_scale = new ComboBox();
            this.cmb_elev_scale = new ComboBox();
            this.lable19 = new System.Windows.Forms.Label();
            this.lable18 = new System.Windows.Forms.Label();
            this.lable17 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.dbl_vishook_col = new DoubleBox();
            this.lable16 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chk_tog_draw_3d);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(262, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(246, 67);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Miscellaneous";
            // 
            // chk_tog_draw_3d
            // 
            this.chk_tog_draw_3d.AllowNull = true;
            this.chk_tog_draw_3d.AutoSize = true;
            this.chk_tog_draw_3d.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_tog_draw_3d.Label = "Draw 3D View";
            this.chk_tog_draw_3d.Location = new System.Drawing.Point(12, 26);
            this.chk_tog_draw_3d.Name = "chk_tog_draw_3d";
            this.chk_tog_draw_3d.Size = new System.Drawing.Size(93, 17);
            this.chk_tog_draw_3d.TabIndex = 4;
            this.chk_tog_draw_3d.Text = "Draw 3D view";
            this.chk_tog_draw_3d.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.rdo_hatchpattern1);
            this.groupBox16.Controls.Add(this.rdo_hatchpattern);
            this.groupBox16.ForeColor = System.Drawing.Color.Navy;
            this.groupBox16.Location = new System.Drawing.Point(262, 3);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(246, 102);
            this.groupBox16.TabIndex = 16;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "B-Zone Hatch Pattern";
            // 
            // rdo_hatchpattern1
            // 
            this.rdo_hatchpattern1.AllowNull = true;
            this.rdo_hatchpattern1.AutoSize = true;
            this.rdo_hatchpattern1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_hatchpattern1.Location = new System.Drawing.Point(10, 49);
            this.rdo_hatchpattern1.Name = "rdo_hatchpattern1";
            this.rdo_hatchpattern1.Size = new System.Drawing.Size(57, 17);
            this.rdo_hatchpattern1.TabIndex = 1;
            this.rdo_hatchpattern1.TabStop = true;
            this.rdo_hatchpattern1.Text = "SOLID";
            this.rdo_hatchpattern1.UseVisualStyleBackColor = true;
            // 
            // rdo_hatchpattern
            // 
            this.rdo_hatchpattern.AllowNull = true;
            this.rdo_hatchpattern.AutoSize = true;
            this.rdo_hatchpattern.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_hatchpattern.Location = new System.Drawing.Point(10, 23);
            this.rdo_hatchpattern.Name = "rdo_hatchpattern";
            this.rdo_hatchpattern.Size = new System.Drawing.Size(62, 17);
            this.rdo_hatchpattern.TabIndex = 0;
            this.rdo_hatchpattern.TabStop = true;
            this.rdo_hatchpattern.Text = "ANSI31";
            this.rdo_hatchpattern.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.lable22);
            this.groupBox17.Controls.Add(this.lable21);
            this.groupBox17.Controls.Add(this.lable20);
            this.groupBox17.Controls.Add(this.cmb_spandrel_scale);
            this.groupBox17.Controls.Add(this.cmb_sec_scale);
            this.groupBox17.Controls.Add(this.cmb_elev_scale);
            this.groupBox17.Controls.Add(this.lable19);
            this.groupBox17.Controls.Add(this.lable18);
            this.groupBox17.Controls.Add(this.lable17);
            this.groupBox17.ForeColor = System.Drawing.Color.Navy;
            this.groupBox17.Location = new System.Drawing.Point(3, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(253, 102);
            this.groupBox17.TabIndex = 15;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Scales";
            // 
            // lable22
            // 
            this.lable22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lable22.AutoSize = true;
            this.lable22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable22.Location = new System.Drawing.Point(158, 74);
            this.lable22.Name = "lable22";
            this.lable22.Size = new System.Drawing.Size(16, 13);
            this.lable22.Text = "1:";
            // 
            // lable21
            // 
            this.lable21.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lable21.AutoSize = true;
            this.lable21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable21.Location = new System.Drawing.Point(158, 48);
            this.lable21.Name = "lable21";
            this.lable21.Size = new System.Drawing.Size(16, 13);
            this.lable21.Text = "1:";
            // 
            // lable20
            // 
            this.lable20.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lable20.AutoSize = true;
            this.lable20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable20.Location = new System.Drawing.Point(158, 22);
            this.lable20.Name = "lable20";
            this.lable20.Size = new System.Drawing.Size(16, 13);
            this.lable20.Text = "1:";
            // 
            // cmb_spandrel_scale
            // 
            this.cmb_spandrel_scale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_spandrel_scale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_spandrel_scale.FormatString = "N0";
            this.cmb_spandrel_scale.Location = new System.Drawing.Point(180, 71);
            this.cmb_spandrel_scale.Name = "cmb_spandrel_scale";
            this.cmb_spandrel_scale.OnlyFromList = false;
            this.cmb_spandrel_scale.Size = new System.Drawing.Size(62, 21);
            this.cmb_spandrel_scale.TabIndex = 7;
            this.cmb_spandrel_scale.Value = "";
            // 
            // cmb_sec_scale
            // 
            this.cmb_sec_scale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_sec_scale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_sec_scale.FormatString = "N0";
            this.cmb_sec_scale.Location = new System.Drawing.Point(180, 45);
            this.cmb_sec_scale.Name = "cmb_sec_scale";
            this.cmb_sec_scale.OnlyFromList = false;
            this.cmb_sec_scale.Size = new System.Drawing.Size(62, 21);
            this.cmb_sec_scale.TabIndex = 6;
            this.cmb_sec_scale.Value = "";
            // 
            // cmb_elev_scale
            // 
            this.cmb_elev_scale.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmb_elev_scale.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_elev_scale.FormatString = "N0";
            this.cmb_elev_scale.Location = new System.Drawing.Point(180, 19);
            this.cmb_elev_scale.Name = "cmb_elev_scale";
            this.cmb_elev_scale.OnlyFromList = false;
            this.cmb_elev_scale.Size = new System.Drawing.Size(62, 21);
            this.cmb_elev_scale.TabIndex = 5;
            this.cmb_elev_scale.Value = "";
            // 
            // lable19
            // 
            this.lable19.AutoSize = true;
            this.lable19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable19.Location = new System.Drawing.Point(6, 74);
            this.lable19.Name = "lable19";
            this.lable19.Size = new System.Drawing.Size(77, 13);
            this.lable19.Text = "S&pandrel scale";
            // 
            // lable18
            // 
            this.lable18.AutoSize = true;
            this.lable18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable18.Location = new System.Drawing.Point(6, 48);
            this.lable18.Name = "lable18";
            this.lable18.Size = new System.Drawing.Size(71, 13);
            this.lable18.Text = "&Section scale";
            // 
            // lable17
            // 
            this.lable17.AutoSize = true;
            this.lable17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable17.Location = new System.Drawing.Point(6, 22);
            this.lable17.Name = "lable17";
            this.lable17.Size = new System.Drawing.Size(79, 13);
            this.lable17.Text = "Elevation scale";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.dbl_vishook_col);
            this.groupBox15.Controls.Add(this.lable16);
            this.groupBox15.ForeColor = System.Drawing.Color.Navy;
            this.groupBox15.Location = new System.Drawing.Point(3, 111);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(253, 67);
            this.groupBox15.TabIndex = 14;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Longitudinal Rebar";
            // 
            // dbl_vishook_col
            // 
            this.dbl_vishook_col.AllowNegative = false;
            this.dbl_vishook_col.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.dbl_vishook_col.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_vishook_col.Label = "Visual Hook Length";
            this.dbl_vishook_col.Location = new System.Drawing.Point(180, 23);
            this.dbl_vishook_col.Name = "dbl_vishook_col";
            this.dbl_vishook_col.Size = new System.Drawing.Size(62, 20);
            this.dbl_vishook_col.TabIndex = 3;
            // 
            // lable16
            // 
            this.lable16.AutoSize = true;
            this.lable16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable16.Location = new System.Drawing.Point(6, 26);
            this.lable16.Name = "lable16";
            this.lable16.Size = new System.Drawing.Size(94, 13);
            this.lable16.Text = "Visual hook length";
            // 
            // UCWallDrafting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.groupBox15);
            this.Name = "UCWallDrafting";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox16;
        private RadioButton rdo_hatchpattern1;
        private RadioButton rdo_hatchpattern;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label lable22;
        private System.Windows.Forms.Label lable21;
        private System.Windows.Forms.Label lable20;
        private ComboBox cmb_spandrel_scale;
        private ComboBox cmb_sec_scale;
        private ComboBox cmb_elev_scale;
        private System.Windows.Forms.Label lable19;
        private System.Windows.Forms.Label lable18;
        private System.Windows.Forms.Label lable17;
        private System.Windows.Forms.GroupBox groupBox15;
        private CheckBox chk_tog_draw_3d;
        private DoubleBox dbl_vishook_col;
        private System.Windows.Forms.Label lable16;
        private System.Windows.Forms.GroupBox groupBox1;
    
    }
    #pragma warning restore 1591
}
