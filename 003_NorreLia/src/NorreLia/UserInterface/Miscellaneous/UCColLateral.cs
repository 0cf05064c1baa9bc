/*
 * Builds and drives a settings panel for column stirrups (lateral reinforcement). OnReady hides
 * one checkbox for a single product and fills both stirrup size lists from the "barscat"
 * parameter. OnRun binds the "enabled" property of two groups of controls to the "Automatically"
 * and "Custom" radio buttons. The "Reinforcement Style" button opens a separate ColumnStirrups
 * form for further settings.
 */
using NorreLia.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorreLia.Core;
using NorreLia.Application;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCColLateral : UCBase
    {
        private System.ComponentModel.IContainer components = null;
        private Button btn_more_sett;
        private GroupBox groupBox12;
        private RadioButton rdo_stirr_text_formt2;
        private RadioButton rdo_stirr_text_formt1;
        private GroupBox groupBox11;
        private GroupBox groupBox10;
        private DoubleBox dbl_mini_s_dist_col;
        private Panel panel1;
        private RadioButton rdo_cond_at_col;
        private RadioButton rdo_cond_at2_col;
        private CheckBox chk_applyd4;
        private DoubleBox dbl_min_l0;
        private Label Label26;
        private Label Label24;
        private DoubleBox dbl_kham_dist_mid;
        private Label Label25;
        private Label Label23;
        private Label Label22;
        private DoubleBox dbl_kham_dist;
        private ComboBox cmb_kham_size;
        private Label Label21;
        private Label Label20;
        private RadioButton rdo_constant_kham;
        private Label Label19;
        private DoubleBox int_kham_round_off;
        private Label Label18;
        private Label Label16;
        private RadioButton rdo_constant_kham1;
        private CheckedListBox chk_khamsize;
        private Label Label15;
        private DoubleBox dbl_l0_posi;
        private Label Label27;
        private CheckBox chk_fill_by_kham;
        private CheckBox chk_apply2800;

        public UCColLateral()
        {
            InitializeComponent();
        }
        public override void OnReady()
        {
            base.OnReady();
            // Only the Visible assignment depends on this check; the braced block after it runs
            // for every product.
            if (Valdanex.ProductName == Products.SPIDER)
                this.chk_apply2800.Visible = false;
            {
                // Clearing before AddRange keeps a second OnReady call from appending the same
                // sizes twice.
                this.cmb_kham_size.Values.Clear();
                this.chk_khamsize.Values.Clear();
                // If the "barscat" entry is not a Values, the as-cast yields null and ToArray
                // throws.
                this.cmb_kham_size.Values.AddRange((Parameters["barscat"] as Values).ToArray());
                this.chk_khamsize.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            }
        }

        public override void OnRun()
        {
            base.OnRun();
            {
                // The "Automatically" group covers the size checklist with its caption, the
                // priority panel with its caption, the minimum bar distance and the round-off
                // value.
                Binder.Bind(this.Label15, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.Label16, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.Label18, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.Label19, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.panel1, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.chk_khamsize, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.dbl_mini_s_dist_col, "enabled", this.rdo_constant_kham1);
                Binder.Bind(this.int_kham_round_off, "enabled", this.rdo_constant_kham1);
                // The "Custom" group covers the single rebar size combo, the edge and middle
                // distances, and their captions and unit labels.
                Binder.Bind(this.Label20, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.Label21, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.Label22, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.Label23, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.Label24, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.Label25, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.cmb_kham_size, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.dbl_kham_dist, "enabled", this.rdo_constant_kham);
                Binder.Bind(this.dbl_kham_dist_mid, "enabled", this.rdo_constant_kham);
            }
        }
        public override void OnStart()
        {
            base.OnStart();
        }

        private void btn_more_sett_Click(object sender, EventArgs e)
        {
            {

                // A new form is created on every click, and this control keeps no reference to it.
                ColumnStirrups frm = new ColumnStirrups();
                frm.Open();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created, so a null container is skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and captions every child control, then adds them to the group boxes and
        /// the panel. Layout is suspended on each container while its children are added and
        /// resumed at the end, so layout runs once rather than after each addition.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_more_sett = new Button();
            this.groupBox12 = new GroupBox();
            this.rdo_stirr_text_formt2 = new RadioButton();
            this.rdo_stirr_text_formt1 = new RadioButton();
            this.groupBox11 = new GroupBox();
            this.dbl_l0_posi = new DoubleBox();
            this.Label27 = new Label();
            this.chk_fill_by_kham = new CheckBox();
            this.groupBox10 = new GroupBox();
            this.chk_apply2800 = new CheckBox();
            this.Label19 = new Label();
            this.Label18 = new Label();
            this.dbl_mini_s_dist_col = new DoubleBox();
            this.panel1 = new Panel();
            this.rdo_cond_at_col = new RadioButton();
            this.rdo_cond_at2_col = new RadioButton();
            this.chk_applyd4 = new CheckBox();
            this.dbl_min_l0 = new DoubleBox();
            this.Label26 = new Label();
            this.Label24 = new Label();
            this.dbl_kham_dist_mid = new DoubleBox();
            this.Label25 = new Label();
            this.Label23 = new Label();
            this.Label22 = new Label();
            this.dbl_kham_dist = new DoubleBox();
            this.cmb_kham_size = new ComboBox();
            this.Label21 = new Label();
            this.Label20 = new Label();
            this.rdo_constant_kham = new RadioButton();
            this.int_kham_round_off = new DoubleBox();
            this.Label16 = new Label();
            this.rdo_constant_kham1 = new RadioButton();
            this.chk_khamsize = new CheckedListBox();
            this.Label15 = new Label();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_more_sett
            // 
            this.btn_more_sett.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_more_sett.Location = new System.Drawing.Point(3, 419);
            this.btn_more_sett.Name = "btn_more_sett";
            this.btn_more_sett.Size = new System.Drawing.Size(131, 23);
            this.btn_more_sett.TabIndex = 8;
            this.btn_more_sett.Text = "Reinforcement Style";
            this.btn_more_sett.UseVisualStyleBackColor = true;
            this.btn_more_sett.Click += new System.EventHandler(this.btn_more_sett_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdo_stirr_text_formt2);
            this.groupBox12.Controls.Add(this.rdo_stirr_text_formt1);
            this.groupBox12.ForeColor = System.Drawing.Color.Navy;
            this.groupBox12.Location = new System.Drawing.Point(328, 316);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(178, 97);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Text Format";
            // 
            // rdo_stirr_text_formt2
            // 
            this.rdo_stirr_text_formt2.AllowNull = true;
            this.rdo_stirr_text_formt2.AutoSize = true;
            this.rdo_stirr_text_formt2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.rdo_stirr_text_formt2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_stirr_text_formt2.Location = new System.Drawing.Point(6, 43);
            this.rdo_stirr_text_formt2.Name = "rdo_stirr_text_formt2";
            this.rdo_stirr_text_formt2.Size = new System.Drawing.Size(66, 18);
            this.rdo_stirr_text_formt2.TabIndex = 3;
            this.rdo_stirr_text_formt2.TabStop = true;
            this.rdo_stirr_text_formt2.Text = "5ø8@10";
            this.rdo_stirr_text_formt2.UseVisualStyleBackColor = true;
            // 
            // rdo_stirr_text_formt1
            // 
            this.rdo_stirr_text_formt1.AllowNull = true;
            this.rdo_stirr_text_formt1.AutoSize = true;
            this.rdo_stirr_text_formt1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.rdo_stirr_text_formt1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_stirr_text_formt1.Location = new System.Drawing.Point(6, 19);
            this.rdo_stirr_text_formt1.Name = "rdo_stirr_text_formt1";
            this.rdo_stirr_text_formt1.Size = new System.Drawing.Size(84, 18);
            this.rdo_stirr_text_formt1.TabIndex = 2;
            this.rdo_stirr_text_formt1.TabStop = true;
            this.rdo_stirr_text_formt1.Text = "ø8@10  n=5";
            this.rdo_stirr_text_formt1.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.dbl_l0_posi);
            this.groupBox11.Controls.Add(this.Label27);
            this.groupBox11.Controls.Add(this.chk_fill_by_kham);
            this.groupBox11.ForeColor = System.Drawing.Color.Navy;
            this.groupBox11.Location = new System.Drawing.Point(3, 316);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(319, 97);
            this.groupBox11.TabIndex = 6;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Miscellaneous";
            // 
            // dbl_l0_posi
            // 
            this.dbl_l0_posi.AllowNegative = false;
            this.dbl_l0_posi.AllowZero = true;
            this.dbl_l0_posi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_l0_posi.Label = "First Stirrup Distance";
            this.dbl_l0_posi.Location = new System.Drawing.Point(249, 53);
            this.dbl_l0_posi.Name = "dbl_l0_posi";
            this.dbl_l0_posi.Size = new System.Drawing.Size(62, 20);
            this.dbl_l0_posi.TabIndex = 3;
            // 
            // Label27
            // 
            this.Label27.AutoSize = true;
            this.Label27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label27.Location = new System.Drawing.Point(8, 56);
            this.Label27.Name = "Label27";
            this.Label27.Size = new System.Drawing.Size(123, 13);
            this.Label27.Text = "First stirrup distance (cm)";
            // 
            // chk_fill_by_kham
            // 
            this.chk_fill_by_kham.AllowNull = true;
            this.chk_fill_by_kham.AutoSize = true;
            this.chk_fill_by_kham.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_fill_by_kham.Location = new System.Drawing.Point(11, 27);
            this.chk_fill_by_kham.Name = "chk_fill_by_kham";
            this.chk_fill_by_kham.Size = new System.Drawing.Size(102, 17);
            this.chk_fill_by_kham.TabIndex = 1;
            this.chk_fill_by_kham.Text = "Show all stirrups";
            this.chk_fill_by_kham.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chk_apply2800);
            this.groupBox10.Controls.Add(this.Label19);
            this.groupBox10.Controls.Add(this.Label18);
            this.groupBox10.Controls.Add(this.dbl_mini_s_dist_col);
            this.groupBox10.Controls.Add(this.panel1);
            this.groupBox10.Controls.Add(this.chk_applyd4);
            this.groupBox10.Controls.Add(this.dbl_min_l0);
            this.groupBox10.Controls.Add(this.Label26);
            this.groupBox10.Controls.Add(this.Label24);
            this.groupBox10.Controls.Add(this.dbl_kham_dist_mid);
            this.groupBox10.Controls.Add(this.Label25);
            this.groupBox10.Controls.Add(this.Label23);
            this.groupBox10.Controls.Add(this.Label22);
            this.groupBox10.Controls.Add(this.dbl_kham_dist);
            this.groupBox10.Controls.Add(this.cmb_kham_size);
            this.groupBox10.Controls.Add(this.Label21);
            this.groupBox10.Controls.Add(this.Label20);
            this.groupBox10.Controls.Add(this.rdo_constant_kham);
            this.groupBox10.Controls.Add(this.int_kham_round_off);
            this.groupBox10.Controls.Add(this.Label16);
            this.groupBox10.Controls.Add(this.rdo_constant_kham1);
            this.groupBox10.Controls.Add(this.chk_khamsize);
            this.groupBox10.Controls.Add(this.Label15);
            this.groupBox10.ForeColor = System.Drawing.Color.Navy;
            this.groupBox10.Location = new System.Drawing.Point(3, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(503, 307);
            this.groupBox10.TabIndex = 5;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Reinforcement";
            // 
            // chk_apply2800
            // 
            this.chk_apply2800.AllowNull = true;
            this.chk_apply2800.AutoSize = true;
            this.chk_apply2800.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_apply2800.Location = new System.Drawing.Point(11, 279);
            this.chk_apply2800.Name = "chk_apply2800";
            this.chk_apply2800.Size = new System.Drawing.Size(294, 17);
            this.chk_apply2800.TabIndex = 76;
            this.chk_apply2800.Text = "Apply provision 2800 for maximum distance (intermediate)";
            this.chk_apply2800.UseVisualStyleBackColor = true;
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label19.Location = new System.Drawing.Point(95, 130);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(94, 13);
            this.Label19.Text = "Distance round off";
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label18.Location = new System.Drawing.Point(95, 104);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(141, 13);
            this.Label18.Text = "Minimum rebar distance (cm)";
            // 
            // dbl_mini_s_dist_col
            // 
            this.dbl_mini_s_dist_col.AllowNegative = false;
            this.dbl_mini_s_dist_col.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_mini_s_dist_col.Label = "Minimum Bar Distance";
            this.dbl_mini_s_dist_col.Location = new System.Drawing.Point(306, 101);
            this.dbl_mini_s_dist_col.Name = "dbl_mini_s_dist_col";
            this.dbl_mini_s_dist_col.Size = new System.Drawing.Size(62, 20);
            this.dbl_mini_s_dist_col.TabIndex = 66;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo_cond_at_col);
            this.panel1.Controls.Add(this.rdo_cond_at2_col);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(261, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 40);
            this.panel1.TabIndex = 54;
            // 
            // rdo_cond_at_col
            // 
            this.rdo_cond_at_col.AllowNull = true;
            this.rdo_cond_at_col.AutoSize = true;
            this.rdo_cond_at_col.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_cond_at_col.Location = new System.Drawing.Point(5, 3);
            this.rdo_cond_at_col.Name = "rdo_cond_at_col";
            this.rdo_cond_at_col.Size = new System.Drawing.Size(107, 17);
            this.rdo_cond_at_col.TabIndex = 3;
            this.rdo_cond_at_col.TabStop = true;
            this.rdo_cond_at_col.Text = "By rebar distance";
            this.rdo_cond_at_col.UseVisualStyleBackColor = true;
            // 
            // rdo_cond_at2_col
            // 
            this.rdo_cond_at2_col.AllowNull = true;
            this.rdo_cond_at2_col.AutoSize = true;
            this.rdo_cond_at2_col.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_cond_at2_col.Location = new System.Drawing.Point(5, 20);
            this.rdo_cond_at2_col.Name = "rdo_cond_at2_col";
            this.rdo_cond_at2_col.Size = new System.Drawing.Size(85, 17);
            this.rdo_cond_at2_col.TabIndex = 4;
            this.rdo_cond_at2_col.TabStop = true;
            this.rdo_cond_at2_col.Text = "By rebar size";
            this.rdo_cond_at2_col.UseVisualStyleBackColor = true;
            // 
            // chk_applyd4
            // 
            this.chk_applyd4.AllowNull = true;
            this.chk_applyd4.AutoSize = true;
            this.chk_applyd4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_applyd4.Location = new System.Drawing.Point(11, 256);
            this.chk_applyd4.Name = "chk_applyd4";
            this.chk_applyd4.Size = new System.Drawing.Size(176, 17);
            this.chk_applyd4.TabIndex = 41;
            this.chk_applyd4.Text = "Apply d/4 for maximum distance";
            this.chk_applyd4.UseVisualStyleBackColor = true;
            // 
            // dbl_min_l0
            // 
            this.dbl_min_l0.AllowNegative = false;
            this.dbl_min_l0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_min_l0.Label = "Minimum L0";
            this.dbl_min_l0.Location = new System.Drawing.Point(301, 230);
            this.dbl_min_l0.Name = "dbl_min_l0";
            this.dbl_min_l0.Size = new System.Drawing.Size(62, 20);
            this.dbl_min_l0.TabIndex = 40;
            // 
            // Label26
            // 
            this.Label26.AutoSize = true;
            this.Label26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label26.Location = new System.Drawing.Point(8, 233);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(84, 13);
            this.Label26.Text = "Minimum L₀ (cm)";
            // 
            // Label24
            // 
            this.Label24.AutoSize = true;
            this.Label24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label24.Location = new System.Drawing.Point(368, 194);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(21, 13);
            this.Label24.Text = "cm";
            // 
            // dbl_kham_dist_mid
            // 
            this.dbl_kham_dist_mid.AllowNegative = false;
            this.dbl_kham_dist_mid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_kham_dist_mid.Label = "Custom Stirrup->Middle Distance";
            this.dbl_kham_dist_mid.Location = new System.Drawing.Point(301, 191);
            this.dbl_kham_dist_mid.Name = "dbl_kham_dist_mid";
            this.dbl_kham_dist_mid.Size = new System.Drawing.Size(62, 20);
            this.dbl_kham_dist_mid.TabIndex = 35;
            // 
            // Label25
            // 
            this.Label25.AutoSize = true;
            this.Label25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label25.Location = new System.Drawing.Point(300, 174);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(81, 13);
            this.Label25.Text = "Middle distance";
            // 
            // Label23
            // 
            this.Label23.AutoSize = true;
            this.Label23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label23.Location = new System.Drawing.Point(264, 194);
            this.Label23.Name = "Label23";
            this.Label23.Size = new System.Drawing.Size(21, 13);
            this.Label23.Text = "cm";
            // 
            // Label22
            // 
            this.Label22.AutoSize = true;
            this.Label22.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label22.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label22.Location = new System.Drawing.Point(166, 192);
            this.Label22.Name = "Label22";
            this.Label22.Size = new System.Drawing.Size(16, 15);
            this.Label22.Text = "@";
            // 
            // dbl_kham_dist
            // 
            this.dbl_kham_dist.AllowNegative = false;
            this.dbl_kham_dist.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_kham_dist.Label = "Custom Stirrup->Distance";
            this.dbl_kham_dist.Location = new System.Drawing.Point(198, 191);
            this.dbl_kham_dist.Name = "dbl_kham_dist";
            this.dbl_kham_dist.Size = new System.Drawing.Size(62, 20);
            this.dbl_kham_dist.TabIndex = 30;
            // 
            // cmb_kham_size
            // 
            this.cmb_kham_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kham_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_kham_size.FormattingEnabled = true;
            this.cmb_kham_size.Label = "Custom Stirrup Rebar Size";
            this.cmb_kham_size.Location = new System.Drawing.Point(103, 191);
            this.cmb_kham_size.Name = "cmb_kham_size";
            this.cmb_kham_size.Size = new System.Drawing.Size(50, 21);
            this.cmb_kham_size.TabIndex = 22;
            // 
            // Label21
            // 
            this.Label21.AutoSize = true;
            this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label21.Location = new System.Drawing.Point(195, 174);
            this.Label21.Name = "Label21";
            this.Label21.Size = new System.Drawing.Size(75, 13);
            this.Label21.Text = "Edge distance";
            // 
            // Label20
            // 
            this.Label20.AutoSize = true;
            this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label20.Location = new System.Drawing.Point(109, 175);
            this.Label20.Name = "Label20";
            this.Label20.Size = new System.Drawing.Size(36, 13);
            this.Label20.Text = "Rebar";
            // 
            // rdo_constant_kham
            // 
            this.rdo_constant_kham.AllowNull = true;
            this.rdo_constant_kham.AutoSize = true;
            this.rdo_constant_kham.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_constant_kham.Location = new System.Drawing.Point(11, 152);
            this.rdo_constant_kham.Name = "rdo_constant_kham";
            this.rdo_constant_kham.Size = new System.Drawing.Size(60, 17);
            this.rdo_constant_kham.TabIndex = 16;
            this.rdo_constant_kham.TabStop = true;
            this.rdo_constant_kham.Text = "Custom";
            this.rdo_constant_kham.UseVisualStyleBackColor = true;
            // 
            // int_kham_round_off
            // 
            this.int_kham_round_off.AllowNegative = false;
            this.int_kham_round_off.ForeColor = System.Drawing.SystemColors.ControlText;
            this.int_kham_round_off.Label = "Distance Round off";
            this.int_kham_round_off.Location = new System.Drawing.Point(306, 127);
            this.int_kham_round_off.Name = "int_kham_round_off";
            this.int_kham_round_off.Size = new System.Drawing.Size(62, 20);
            this.int_kham_round_off.TabIndex = 11;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label16.Location = new System.Drawing.Point(95, 46);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(160, 13);
            this.Label16.Text = "Reinforcement increasing priority";
            // 
            // rdo_constant_kham1
            // 
            this.rdo_constant_kham1.AllowNull = true;
            this.rdo_constant_kham1.AutoSize = true;
            this.rdo_constant_kham1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_constant_kham1.Location = new System.Drawing.Point(11, 19);
            this.rdo_constant_kham1.Name = "rdo_constant_kham1";
            this.rdo_constant_kham1.Size = new System.Drawing.Size(87, 17);
            this.rdo_constant_kham1.TabIndex = 2;
            this.rdo_constant_kham1.TabStop = true;
            this.rdo_constant_kham1.Text = "Automatically";
            this.rdo_constant_kham1.UseVisualStyleBackColor = true;
            // 
            // chk_khamsize
            // 
            this.chk_khamsize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_khamsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_khamsize.FormattingEnabled = true;
            this.chk_khamsize.Label = "Stirrup Rebar Size";
            this.chk_khamsize.Location = new System.Drawing.Point(424, 53);
            this.chk_khamsize.Name = "chk_khamsize";
            this.chk_khamsize.Size = new System.Drawing.Size(64, 109);
            this.chk_khamsize.TabIndex = 1;
            // 
            // Label15
            // 
            this.Label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label15.AutoSize = true;
            this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label15.Location = new System.Drawing.Point(423, 37);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(68, 13);
            this.Label15.Text = "Rebar size(s)";
            // 
            // UCColLateral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_more_sett);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Name = "UCColLateral";
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
