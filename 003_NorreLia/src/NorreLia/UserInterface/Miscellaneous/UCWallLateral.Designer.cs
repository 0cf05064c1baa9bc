namespace NorreLia.UserInterface.Miscellaneous
{
    partial class UCWallLateral
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lable10 = new System.Windows.Forms.Label();
            this.chk_draw_tie = new NorreLia.UserInterface.CheckBox();
            this.lable9 = new System.Windows.Forms.Label();
            this.dbl_hor_dist = new NorreLia.UserInterface.DoubleBox();
            this.dbl_stirrups_dist = new NorreLia.UserInterface.DoubleBox();
            this.lable8 = new System.Windows.Forms.Label();
            this.lable7 = new System.Windows.Forms.Label();
            this.cmb_kham_size_nb_zone = new NorreLia.UserInterface.ComboBox();
            this.cmb_wall_kham_size = new NorreLia.UserInterface.ComboBox();
            this.lable5 = new System.Windows.Forms.Label();
            this.Stirrups = new System.Windows.Forms.Label();
            this.dbl_wall_kham_round_off = new NorreLia.UserInterface.DoubleBox();
            this.dbl_mini_s_dist_wall = new NorreLia.UserInterface.DoubleBox();
            this.lable3 = new System.Windows.Forms.Label();
            this.lable2 = new System.Windows.Forms.Label();
            this.chl_horizontal_bars = new NorreLia.UserInterface.CheckedListBox();
            this.chl_wall_khamsize = new NorreLia.UserInterface.CheckedListBox();
            this.lable1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdo_cond_at2_wall = new NorreLia.UserInterface.RadioButton();
            this.rdo_cond_at_wall = new NorreLia.UserInterface.RadioButton();
            this.rdo_wall_constant_kham = new NorreLia.UserInterface.RadioButton();
            this.rdo_wall_constant_kham1 = new NorreLia.UserInterface.RadioButton();
            this.lable23 = new System.Windows.Forms.Label();
            this.lable4 = new System.Windows.Forms.Label();
            this.lable6 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.chk_draw_cross = new NorreLia.UserInterface.CheckBox();
            this.chk_draw_elevation_horbar = new NorreLia.UserInterface.CheckBox();
            this.chk_tog_check_As_per_Ag = new NorreLia.UserInterface.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rdo_stirr_text_formt2 = new NorreLia.UserInterface.RadioButton();
            this.rdo_stirr_text_formt1 = new NorreLia.UserInterface.RadioButton();
            this.groupBox11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lable10);
            this.groupBox11.Controls.Add(this.chk_draw_tie);
            this.groupBox11.Controls.Add(this.lable9);
            this.groupBox11.Controls.Add(this.dbl_hor_dist);
            this.groupBox11.Controls.Add(this.dbl_stirrups_dist);
            this.groupBox11.Controls.Add(this.lable8);
            this.groupBox11.Controls.Add(this.lable7);
            this.groupBox11.Controls.Add(this.cmb_kham_size_nb_zone);
            this.groupBox11.Controls.Add(this.cmb_wall_kham_size);
            this.groupBox11.Controls.Add(this.lable5);
            this.groupBox11.Controls.Add(this.Stirrups);
            this.groupBox11.Controls.Add(this.dbl_wall_kham_round_off);
            this.groupBox11.Controls.Add(this.dbl_mini_s_dist_wall);
            this.groupBox11.Controls.Add(this.lable3);
            this.groupBox11.Controls.Add(this.lable2);
            this.groupBox11.Controls.Add(this.chl_horizontal_bars);
            this.groupBox11.Controls.Add(this.chl_wall_khamsize);
            this.groupBox11.Controls.Add(this.lable1);
            this.groupBox11.Controls.Add(this.panel1);
            this.groupBox11.Controls.Add(this.rdo_wall_constant_kham);
            this.groupBox11.Controls.Add(this.rdo_wall_constant_kham1);
            this.groupBox11.Controls.Add(this.lable23);
            this.groupBox11.Controls.Add(this.lable4);
            this.groupBox11.Controls.Add(this.lable6);
            this.groupBox11.ForeColor = System.Drawing.Color.Navy;
            this.groupBox11.Location = new System.Drawing.Point(3, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(505, 309);
            this.groupBox11.TabIndex = 9;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Reinforcement";
            // 
            // lable10
            // 
            this.lable10.AutoSize = true;
            this.lable10.ForeColor = System.Drawing.Color.Black;
            this.lable10.Location = new System.Drawing.Point(311, 256);
            this.lable10.Name = "lable10";
            this.lable10.Size = new System.Drawing.Size(21, 13);
            this.lable10.Text = "cm";
            // 
            // chk_draw_tie
            // 
            this.chk_draw_tie.AllowNull = true;
            this.chk_draw_tie.AutoSize = true;
            this.chk_draw_tie.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_draw_tie.Location = new System.Drawing.Point(273, 279);
            this.chk_draw_tie.Name = "chk_draw_tie";
            this.chk_draw_tie.Size = new System.Drawing.Size(226, 17);
            this.chk_draw_tie.TabIndex = 6;
            this.chk_draw_tie.Text = "Draw tie inside B-Zone (if pier with column)";
            this.chk_draw_tie.UseVisualStyleBackColor = true;
            this.chk_draw_tie.Visible = false;
            // 
            // lable9
            // 
            this.lable9.AutoSize = true;
            this.lable9.ForeColor = System.Drawing.Color.Black;
            this.lable9.Location = new System.Drawing.Point(311, 228);
            this.lable9.Name = "lable9";
            this.lable9.Size = new System.Drawing.Size(21, 13);
            this.lable9.Text = "cm";
            // 
            // dbl_hor_dist
            // 
            this.dbl_hor_dist.AllowNegative = false;
            this.dbl_hor_dist.ForeColor = System.Drawing.Color.Black;
            this.dbl_hor_dist.Label = "Custom Horizintal Distance";
            this.dbl_hor_dist.Location = new System.Drawing.Point(243, 253);
            this.dbl_hor_dist.Name = "dbl_hor_dist";
            this.dbl_hor_dist.Size = new System.Drawing.Size(62, 20);
            this.dbl_hor_dist.TabIndex = 20;
            // 
            // dbl_stirrups_dist
            // 
            this.dbl_stirrups_dist.AllowNegative = false;
            this.dbl_stirrups_dist.ForeColor = System.Drawing.Color.Black;
            this.dbl_stirrups_dist.Label = "Custom Stirrups Distance";
            this.dbl_stirrups_dist.Location = new System.Drawing.Point(243, 225);
            this.dbl_stirrups_dist.Name = "dbl_stirrups_dist";
            this.dbl_stirrups_dist.Size = new System.Drawing.Size(62, 20);
            this.dbl_stirrups_dist.TabIndex = 19;
            // 
            // lable8
            // 
            this.lable8.AutoSize = true;
            this.lable8.ForeColor = System.Drawing.Color.Black;
            this.lable8.Location = new System.Drawing.Point(221, 255);
            this.lable8.Name = "lable8";
            this.lable8.Size = new System.Drawing.Size(18, 13);
            this.lable8.Text = "@";
            // 
            // lable7
            // 
            this.lable7.AutoSize = true;
            this.lable7.ForeColor = System.Drawing.Color.Black;
            this.lable7.Location = new System.Drawing.Point(221, 228);
            this.lable7.Name = "lable7";
            this.lable7.Size = new System.Drawing.Size(18, 13);
            this.lable7.Text = "@";
            // 
            // cmb_kham_size_nb_zone
            // 
            this.cmb_kham_size_nb_zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kham_size_nb_zone.ForeColor = System.Drawing.Color.Black;
            this.cmb_kham_size_nb_zone.FormattingEnabled = true;
            this.cmb_kham_size_nb_zone.Location = new System.Drawing.Point(153, 251);
            this.cmb_kham_size_nb_zone.Name = "cmb_kham_size_nb_zone";
            this.cmb_kham_size_nb_zone.Size = new System.Drawing.Size(62, 21);
            this.cmb_kham_size_nb_zone.TabIndex = 14;
            // 
            // cmb_wall_kham_size
            // 
            this.cmb_wall_kham_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wall_kham_size.ForeColor = System.Drawing.Color.Black;
            this.cmb_wall_kham_size.FormattingEnabled = true;
            this.cmb_wall_kham_size.Location = new System.Drawing.Point(153, 224);
            this.cmb_wall_kham_size.Name = "cmb_wall_kham_size";
            this.cmb_wall_kham_size.Size = new System.Drawing.Size(62, 21);
            this.cmb_wall_kham_size.TabIndex = 13;
            // 
            // lable5
            // 
            this.lable5.AutoSize = true;
            this.lable5.ForeColor = System.Drawing.Color.Black;
            this.lable5.Location = new System.Drawing.Point(66, 254);
            this.lable5.Name = "lable5";
            this.lable5.Size = new System.Drawing.Size(54, 13);
            this.lable5.Text = "Horizontal";
            // 
            // Stirrups
            // 
            this.Stirrups.AutoSize = true;
            this.Stirrups.ForeColor = System.Drawing.Color.Black;
            this.Stirrups.Location = new System.Drawing.Point(66, 227);
            this.Stirrups.Name = "Stirrups";
            this.Stirrups.Size = new System.Drawing.Size(42, 13);
            this.Stirrups.Text = "Stirrups";
            // 
            // dbl_wall_kham_round_off
            // 
            this.dbl_wall_kham_round_off.AllowNegative = false;
            this.dbl_wall_kham_round_off.ForeColor = System.Drawing.Color.Black;
            this.dbl_wall_kham_round_off.Label = "Distance Round off";
            this.dbl_wall_kham_round_off.Location = new System.Drawing.Point(241, 152);
            this.dbl_wall_kham_round_off.Minimum = 0D;
            this.dbl_wall_kham_round_off.Name = "dbl_wall_kham_round_off";
            this.dbl_wall_kham_round_off.Size = new System.Drawing.Size(62, 20);
            this.dbl_wall_kham_round_off.TabIndex = 10;
            // 
            // dbl_mini_s_dist_wall
            // 
            this.dbl_mini_s_dist_wall.AllowNegative = false;
            this.dbl_mini_s_dist_wall.ForeColor = System.Drawing.Color.Black;
            this.dbl_mini_s_dist_wall.Label = "Minimum Bar Distance";
            this.dbl_mini_s_dist_wall.Location = new System.Drawing.Point(241, 126);
            this.dbl_mini_s_dist_wall.Minimum = 0D;
            this.dbl_mini_s_dist_wall.Name = "dbl_mini_s_dist_wall";
            this.dbl_mini_s_dist_wall.Size = new System.Drawing.Size(62, 20);
            this.dbl_mini_s_dist_wall.TabIndex = 9;
            // 
            // lable3
            // 
            this.lable3.AutoSize = true;
            this.lable3.ForeColor = System.Drawing.Color.Black;
            this.lable3.Location = new System.Drawing.Point(61, 155);
            this.lable3.Name = "lable3";
            this.lable3.Size = new System.Drawing.Size(117, 13);
            this.lable3.Text = "Distance r&ound off (cm)";
            // 
            // lable2
            // 
            this.lable2.AutoSize = true;
            this.lable2.ForeColor = System.Drawing.Color.Black;
            this.lable2.Location = new System.Drawing.Point(61, 129);
            this.lable2.Name = "lable2";
            this.lable2.Size = new System.Drawing.Size(141, 13);
            this.lable2.Text = "Minimum rebar distance (cm)";
            // 
            // chl_horizontal_bars
            // 
            this.chl_horizontal_bars.ForeColor = System.Drawing.Color.Black;
            this.chl_horizontal_bars.FormattingEnabled = true;
            this.chl_horizontal_bars.Label = "Horizontal Rebar Size";
            this.chl_horizontal_bars.Location = new System.Drawing.Point(419, 57);
            this.chl_horizontal_bars.Name = "chl_horizontal_bars";
            this.chl_horizontal_bars.Size = new System.Drawing.Size(56, 109);
            this.chl_horizontal_bars.TabIndex = 6;
            // 
            // chl_wall_khamsize
            // 
            this.chl_wall_khamsize.ForeColor = System.Drawing.Color.Black;
            this.chl_wall_khamsize.FormattingEnabled = true;
            this.chl_wall_khamsize.Label = "Stirrups Rebar Size";
            this.chl_wall_khamsize.Location = new System.Drawing.Point(338, 57);
            this.chl_wall_khamsize.Name = "chl_wall_khamsize";
            this.chl_wall_khamsize.Size = new System.Drawing.Size(56, 109);
            this.chl_wall_khamsize.TabIndex = 4;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.ForeColor = System.Drawing.Color.Black;
            this.lable1.Location = new System.Drawing.Point(61, 65);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(92, 13);
            this.lable1.Text = "Increasing priority:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo_cond_at2_wall);
            this.panel1.Controls.Add(this.rdo_cond_at_wall);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.panel1.Location = new System.Drawing.Point(199, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(123, 45);
            this.panel1.TabIndex = 2;
            // 
            // rdo_cond_at2_wall
            // 
            this.rdo_cond_at2_wall.AllowNull = true;
            this.rdo_cond_at2_wall.AutoSize = true;
            this.rdo_cond_at2_wall.Location = new System.Drawing.Point(4, 25);
            this.rdo_cond_at2_wall.Name = "rdo_cond_at2_wall";
            this.rdo_cond_at2_wall.Size = new System.Drawing.Size(85, 17);
            this.rdo_cond_at2_wall.TabIndex = 1;
            this.rdo_cond_at2_wall.TabStop = true;
            this.rdo_cond_at2_wall.Text = "By rebar size";
            this.rdo_cond_at2_wall.UseVisualStyleBackColor = true;
            // 
            // rdo_cond_at_wall
            // 
            this.rdo_cond_at_wall.AllowNull = true;
            this.rdo_cond_at_wall.AutoSize = true;
            this.rdo_cond_at_wall.Location = new System.Drawing.Point(4, 4);
            this.rdo_cond_at_wall.Name = "rdo_cond_at_wall";
            this.rdo_cond_at_wall.Size = new System.Drawing.Size(107, 17);
            this.rdo_cond_at_wall.TabIndex = 0;
            this.rdo_cond_at_wall.TabStop = true;
            this.rdo_cond_at_wall.Text = "By rebar distance";
            this.rdo_cond_at_wall.UseVisualStyleBackColor = true;
            // 
            // rdo_wall_constant_kham
            // 
            this.rdo_wall_constant_kham.AllowNull = true;
            this.rdo_wall_constant_kham.AutoSize = true;
            this.rdo_wall_constant_kham.ForeColor = System.Drawing.Color.Black;
            this.rdo_wall_constant_kham.Location = new System.Drawing.Point(11, 183);
            this.rdo_wall_constant_kham.Name = "rdo_wall_constant_kham";
            this.rdo_wall_constant_kham.Size = new System.Drawing.Size(60, 17);
            this.rdo_wall_constant_kham.TabIndex = 1;
            this.rdo_wall_constant_kham.TabStop = true;
            this.rdo_wall_constant_kham.Text = "Custom";
            this.rdo_wall_constant_kham.UseVisualStyleBackColor = true;
            // 
            // rdo_wall_constant_kham1
            // 
            this.rdo_wall_constant_kham1.AllowNull = true;
            this.rdo_wall_constant_kham1.AutoSize = true;
            this.rdo_wall_constant_kham1.ForeColor = System.Drawing.Color.Black;
            this.rdo_wall_constant_kham1.Location = new System.Drawing.Point(11, 23);
            this.rdo_wall_constant_kham1.Name = "rdo_wall_constant_kham1";
            this.rdo_wall_constant_kham1.Size = new System.Drawing.Size(87, 17);
            this.rdo_wall_constant_kham1.TabIndex = 0;
            this.rdo_wall_constant_kham1.TabStop = true;
            this.rdo_wall_constant_kham1.Text = "Automatically";
            this.rdo_wall_constant_kham1.UseVisualStyleBackColor = true;
            // 
            // lable23
            // 
            this.lable23.AutoSize = true;
            this.lable23.ForeColor = System.Drawing.Color.Black;
            this.lable23.Location = new System.Drawing.Point(420, 39);
            this.lable23.Name = "lable23";
            this.lable23.Size = new System.Drawing.Size(54, 13);
            this.lable23.Text = "Horizontal";
            // 
            // lable4
            // 
            this.lable4.AutoSize = true;
            this.lable4.ForeColor = System.Drawing.Color.Black;
            this.lable4.Location = new System.Drawing.Point(346, 39);
            this.lable4.Name = "lable4";
            this.lable4.Size = new System.Drawing.Size(42, 13);
            this.lable4.Text = "Stirrups";
            // 
            // lable6
            // 
            this.lable6.AutoSize = true;
            this.lable6.ForeColor = System.Drawing.Color.Black;
            this.lable6.Location = new System.Drawing.Point(160, 206);
            this.lable6.Name = "lable6";
            this.lable6.Size = new System.Drawing.Size(36, 13);
            this.lable6.Text = "Rebar";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.chk_draw_cross);
            this.groupBox13.Controls.Add(this.chk_draw_elevation_horbar);
            this.groupBox13.Controls.Add(this.chk_tog_check_As_per_Ag);
            this.groupBox13.ForeColor = System.Drawing.Color.Navy;
            this.groupBox13.Location = new System.Drawing.Point(3, 318);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(322, 124);
            this.groupBox13.TabIndex = 12;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Layout";
            // 
            // chk_draw_cross
            // 
            this.chk_draw_cross.AllowNull = true;
            this.chk_draw_cross.AutoSize = true;
            this.chk_draw_cross.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_draw_cross.Location = new System.Drawing.Point(10, 46);
            this.chk_draw_cross.Name = "chk_draw_cross";
            this.chk_draw_cross.Size = new System.Drawing.Size(163, 17);
            this.chk_draw_cross.TabIndex = 3;
            this.chk_draw_cross.Text = "Draw crossties out of B-Zone";
            this.chk_draw_cross.UseVisualStyleBackColor = true;
            // 
            // chk_draw_elevation_horbar
            // 
            this.chk_draw_elevation_horbar.AllowNull = true;
            this.chk_draw_elevation_horbar.AutoSize = true;
            this.chk_draw_elevation_horbar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_draw_elevation_horbar.Location = new System.Drawing.Point(10, 23);
            this.chk_draw_elevation_horbar.Name = "chk_draw_elevation_horbar";
            this.chk_draw_elevation_horbar.Size = new System.Drawing.Size(233, 17);
            this.chk_draw_elevation_horbar.TabIndex = 0;
            this.chk_draw_elevation_horbar.Text = "Show horizontal bar expression on elevation";
            this.chk_draw_elevation_horbar.UseVisualStyleBackColor = true;
            // 
            // chk_tog_check_As_per_Ag
            // 
            this.chk_tog_check_As_per_Ag.AllowNull = true;
            this.chk_tog_check_As_per_Ag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_tog_check_As_per_Ag.Location = new System.Drawing.Point(41, 60);
            this.chk_tog_check_As_per_Ag.MinimumSize = new System.Drawing.Size(5, 0);
            this.chk_tog_check_As_per_Ag.Name = "chk_tog_check_As_per_Ag";
            this.chk_tog_check_As_per_Ag.Size = new System.Drawing.Size(275, 38);
            this.chk_tog_check_As_per_Ag.TabIndex = 7;
            this.chk_tog_check_As_per_Ag.Text = "Check if As(v) <= 0.01Ag  :  Vertical reinforcement  need not be enclosed by cross" +
    "ties";
            this.chk_tog_check_As_per_Ag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_tog_check_As_per_Ag.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdo_stirr_text_formt2);
            this.groupBox12.Controls.Add(this.rdo_stirr_text_formt1);
            this.groupBox12.ForeColor = System.Drawing.Color.Navy;
            this.groupBox12.Location = new System.Drawing.Point(331, 318);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(177, 124);
            this.groupBox12.TabIndex = 11;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Text Format";
            // 
            // rdo_stirr_text_formt2
            // 
            this.rdo_stirr_text_formt2.AllowNull = true;
            this.rdo_stirr_text_formt2.AutoSize = true;
            this.rdo_stirr_text_formt2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_stirr_text_formt2.Location = new System.Drawing.Point(11, 47);
            this.rdo_stirr_text_formt2.Name = "rdo_stirr_text_formt2";
            this.rdo_stirr_text_formt2.Size = new System.Drawing.Size(69, 17);
            this.rdo_stirr_text_formt2.TabIndex = 3;
            this.rdo_stirr_text_formt2.TabStop = true;
            this.rdo_stirr_text_formt2.Text = "5ø8@10 ";
            this.rdo_stirr_text_formt2.UseVisualStyleBackColor = true;
            // 
            // rdo_stirr_text_formt1
            // 
            this.rdo_stirr_text_formt1.AllowNull = true;
            this.rdo_stirr_text_formt1.AutoSize = true;
            this.rdo_stirr_text_formt1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdo_stirr_text_formt1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_stirr_text_formt1.Location = new System.Drawing.Point(11, 24);
            this.rdo_stirr_text_formt1.Name = "rdo_stirr_text_formt1";
            this.rdo_stirr_text_formt1.Size = new System.Drawing.Size(84, 18);
            this.rdo_stirr_text_formt1.TabIndex = 2;
            this.rdo_stirr_text_formt1.TabStop = true;
            this.rdo_stirr_text_formt1.Text = "ø8@10  n=5";
            this.rdo_stirr_text_formt1.UseVisualStyleBackColor = true;
            // 
            // UCWallLateral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox11);
            this.Name = "UCWallLateral";
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label lable10;
        private System.Windows.Forms.Label lable9;
        private DoubleBox dbl_hor_dist;
        private DoubleBox dbl_stirrups_dist;
        private System.Windows.Forms.Label lable8;
        private System.Windows.Forms.Label lable7;
        private ComboBox cmb_kham_size_nb_zone;
        private ComboBox cmb_wall_kham_size;
        private System.Windows.Forms.Label lable5;
        private System.Windows.Forms.Label Stirrups;
        private DoubleBox dbl_wall_kham_round_off;
        private DoubleBox dbl_mini_s_dist_wall;
        private System.Windows.Forms.Label lable3;
        private System.Windows.Forms.Label lable2;
        private CheckedListBox chl_horizontal_bars;
        private CheckedListBox chl_wall_khamsize;
        private System.Windows.Forms.Label lable1;
        private System.Windows.Forms.Panel panel1;
        private RadioButton rdo_cond_at2_wall;
        private RadioButton rdo_cond_at_wall;
        private RadioButton rdo_wall_constant_kham;
        private RadioButton rdo_wall_constant_kham1;
        private System.Windows.Forms.Label lable23;
        private System.Windows.Forms.Label lable4;
        private System.Windows.Forms.Label lable6;
        private System.Windows.Forms.GroupBox groupBox13;
        private CheckBox chk_draw_tie;
        private CheckBox chk_draw_cross;
        private CheckBox chk_draw_elevation_horbar;
        private System.Windows.Forms.GroupBox groupBox12;
        private RadioButton rdo_stirr_text_formt2;
        private RadioButton rdo_stirr_text_formt1;
        private CheckBox chk_tog_check_As_per_Ag;
    }
}
