/*
 * A settings dialog for shear-wall drawings, built on the program's own Form base and filled
 * through its lifecycle hooks. OnStart loads the code and scale choices from Assistant. OnReady
 * reloads every bar-size list from the "barscat" entry of Parameters. OnRun ties the enabled state
 * of two control groups to the two reinforcement radio buttons and draws the first section
 * preview. Leave handlers warn when a length is zero, and checkbox or radio handlers rebuild the
 * two preview pictures.
 */
using NorreLia.Data;
using NorreLia.Application;
using System;

namespace NorreLia.UserInterface.Miscellaneous
{

    public class WallSetting : Form
    {
        /// <summary>
        /// The constructor sets this to null right after InitializeComponent, so the null check in
        /// Dispose never disposes it for this form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private System.Windows.Forms.TabPage CodeDuctility;
        private System.Windows.Forms.TabPage HorizontalStirrup;
        private System.Windows.Forms.TabPage LengthsScales;
        private System.Windows.Forms.TabPage SpandrelParameters;
        private GroupBox groupBox2;
        /// <summary>
        /// These three ductility choices are laid out in InitializeComponent, where the Low option
        /// is created disabled.
        /// </summary>
        private RadioButton rdo_duchi;
        private RadioButton rdo_ducint;
        private RadioButton rdo_duclow;
        private GroupBox groupBox1;
        private ComboBox cmb_tog_code;
        private GroupBox groupBox13;
        private GroupBox groupBox12;
        private GroupBox groupBox11;
        /// <summary>
        /// Captioned "Custom"; OnRun binds the stirrup and horizontal size and spacing controls to
        /// this button.
        /// </summary>
        private RadioButton rdo_wall_constant_kham;
        /// <summary>
        /// Captioned "Ductility &amp;&amp; Output Requirements"; OnRun binds the priority panel,
        /// the distance boxes and both size lists to this button.
        /// </summary>
        private RadioButton rdo_wall_constant_kham1;
        private Panel panel1;
        private RadioButton rdo_cond_at2_wall;
        private RadioButton rdo_cond_at_wall;
        private CheckedListBox chl_wall_khamsize;
        private Label lable1;
        private CheckedListBox chl_horizontal_bars;
        private NorreLia.UserInterface.DoubleBox dbl_wall_kham_round_off;
        private NorreLia.UserInterface.DoubleBox dbl_mini_s_dist_wall;
        private Label lable3;
        private Label lable2;
        private Label lable10;
        private Label lable9;
        private NorreLia.UserInterface.DoubleBox dbl_hor_dist;
        private NorreLia.UserInterface.DoubleBox dbl_stirrups_dist;
        private Label lable8;
        private Label lable7;
        private Label lable6;
        private ComboBox cmb_kham_size_nb_zone;
        private ComboBox cmb_wall_kham_size;
        private Label lable5;
        private Label Stirrups;
        private RadioButton rdo_stirr_text_formt2;
        private RadioButton rdo_stirr_text_formt1;
        private Label lable13;
        private NorreLia.UserInterface.CheckBox chk_draw_tie;
        private Label lable12;
        private NorreLia.UserInterface.CheckBox chk_draw_cross;
        private Label lable11;
        private NorreLia.UserInterface.CheckBox chk_draw_elevation_horbar;
        private GroupBox groupBox16;
        private GroupBox groupBox17;
        private GroupBox groupBox15;
        private GroupBox groupBox14;
        private Label lable15;
        private Label lable14;
        private CheckBox chk_tog_draw_3d;
        private DoubleBox dbl_vishook_col;
        private Label lable16;
        /// <summary>
        /// Unlike the other length boxes, this one has AllowZero set and no Leave handler, so a
        /// zero offset passes without a warning.
        /// </summary>
        private DoubleBox dbl_offset_model_draft;
        private DoubleBox dbl_fondh;
        private Label lable22;
        private Label lable21;
        private Label lable20;
        private ComboBox cmb_spandrel_scale;
        private ComboBox cmb_sec_scale;
        private ComboBox cmb_elev_scale;
        private Label lable19;
        private Label lable18;
        private Label lable17;
        private RadioButton rdo_hatchpattern1;
        private RadioButton rdo_hatchpattern;
        private GroupBox groupBox18;
        private Label lable23;
        private Label lable4;
        private CheckedListBox chl_diagonal_barsize;
        private CheckedListBox chl_flexural_barsize;
        private CheckedListBox chl_vertical_barsize;
        private Label lable26;
        private Label lable25;
        private Label lable24;
        private Label lable27;
        private Label lable28;
        private Label lable29;
        private ComboBox cmb_diag_stirr_size;
        private GroupBox groupBox3;
        private PictureBox pictureBox2;
        private Button help;
        private ButtonOK close;
        private ButtonCancel cancel;
        private GroupBox groupBox4;
        private PictureBox pictureBox1;

        /// <summary>
        /// DictionaryKey is the product name string with "_Setting" appended.
        /// </summary>
        public WallSetting()
        {
            InitializeComponent();
            components = null;
            this.DictionaryKey = Valdanex.ProductName.GetStringValue() + "_Setting";
        }

        /// <summary>
        /// These lists come only from Assistant and do not depend on Parameters. Unlike OnReady,
        /// the code does not clear them before adding.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();
            cmb_tog_code.Values.AddRange(Assistant.CodeNames);
            cmb_sec_scale.Values.AddRange(Assistant.ScaleList);
            cmb_spandrel_scale.Values.AddRange(Assistant.ScaleList);
            cmb_elev_scale.Values.AddRange(Assistant.ScaleList);


        }

        /// <summary>
        /// Each list is cleared before it is refilled, so calling this again leaves one copy of the
        /// bar catalogue in every control. If "barscat" is not a Values, the as cast yields null
        /// and the ToArray call throws.
        /// </summary>
        public override void OnReady()
        {
            base.OnReady();
            cmb_wall_kham_size.Values.Clear();
            cmb_kham_size_nb_zone.Values.Clear();
            chl_wall_khamsize.Values.Clear();
            chl_horizontal_bars.Values.Clear();
            chl_diagonal_barsize.Values.Clear();
            chl_flexural_barsize.Values.Clear();
            chl_vertical_barsize.Values.Clear();
            cmb_diag_stirr_size.Values.Clear();

            cmb_wall_kham_size.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            cmb_kham_size_nb_zone.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            chl_wall_khamsize.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            chl_horizontal_bars.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            chl_diagonal_barsize.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            chl_flexural_barsize.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            chl_vertical_barsize.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
            cmb_diag_stirr_size.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
        }

        /// <summary>
        /// Each Bind call links a control's "enabled" to one of the two reinforcement radio
        /// buttons. The first block follows the requirements option and the second block follows
        /// the Custom option.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();


            Binder.Bind(lable1, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable2, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable3, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable4, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(lable23, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(panel1, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(dbl_mini_s_dist_wall, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(dbl_wall_kham_round_off, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(chl_wall_khamsize, "enabled", rdo_wall_constant_kham1);
            Binder.Bind(chl_horizontal_bars, "enabled", rdo_wall_constant_kham1);


            Binder.Bind(Stirrups, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable5, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable6, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable8, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable7, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable9, "enabled", rdo_wall_constant_kham);
            Binder.Bind(lable10, "enabled", rdo_wall_constant_kham);
            Binder.Bind(cmb_wall_kham_size, "enabled", rdo_wall_constant_kham);
            Binder.Bind(cmb_kham_size_nb_zone, "enabled", rdo_wall_constant_kham);
            Binder.Bind(dbl_stirrups_dist, "enabled", rdo_wall_constant_kham);
            Binder.Bind(dbl_hor_dist, "enabled", rdo_wall_constant_kham);

            // Draws the section preview once from the current hatch and checkbox state, because
            // the handlers only run when the user changes a value.
            SectionImage();
        }

        /// <summary>
        /// Only an exact zero triggers the warning. Negative values are left to AllowNegative on
        /// the boxes. Leaving is not cancelled: the message is shown and focus is sent back to the
        /// box.
        /// </summary>
        private void checkZeroToLeave(IntBox source)
        {
            int value = source.Value;
            if (value == 0)
            {
                MessageBox.Error("Must Be Greater Than 0 (Zero)");
                source.Focus();
            }
        }
        /// <summary>
        /// Exact comparison: 0.0 and -0.0 both warn, while 0.001 passes.
        /// </summary>
        private void checkZeroToLeave(DoubleBox source)
        {
            double value = source.Value;
            if (value == 0)
            {
                MessageBox.Error("Must Be Greater Than 0 (Zero)");
                source.Focus();
            }
        }
        /// <summary>
        /// InitializeComponent wires this handler to the Leave event of the DoubleBox dbl_hor_dist,
        /// despite the int_ prefix in its name.
        /// </summary>
        private void int_hor_dist_Leave(object sender, EventArgs e)
        {
            checkZeroToLeave(dbl_hor_dist);
        }

        private void int_stirrups_dist_Leave(object sender, EventArgs e)
        {
            checkZeroToLeave(dbl_stirrups_dist);
        }

        private void dbl_fondh_Leave(object sender, EventArgs e)
        {
            checkZeroToLeave(dbl_fondh);
        }

        private void dbl_vishook_col_Leave(object sender, EventArgs e)
        {
            checkZeroToLeave(dbl_vishook_col);
        }
        /// <summary>
        /// InitializeComponent wires this handler to dbl_mini_s_dist_wall, the wall's minimum bar
        /// distance box.
        /// </summary>
        private void int_mini_s_dist_col_Leave(object sender, EventArgs e)
        {
            checkZeroToLeave(dbl_mini_s_dist_wall);
        }

        private void dbl_kham_round_off_Leave(object sender, EventArgs e)
        {
            checkZeroToLeave(this.dbl_wall_kham_round_off);
        }

        /// <summary>
        /// Switches the 3D preview between two fixed images depending on the checkbox.
        /// </summary>
        private void chk_tog_draw_3d_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chk_tog_draw_3d.Value) this.pictureBox1.Image = Resource.wall_3d;
            else this.pictureBox1.Image = Resource.wall_3d1;
        }

        private void rdo_hatchpattern_CheckedChanged(object sender, EventArgs e)
        {
            SectionImage();
        }

        private void chk_draw_cross_CheckedChanged(object sender, EventArgs e)
        {
            SectionImage();
        }

        private void chk_draw_tie_CheckedChanged(object sender, EventArgs e)
        {
            SectionImage();
        }

        /// <summary>
        /// Chooses the base image from the hatch option (Ansi31 or solid), then overlays the
        /// crosstie and the tie layers in turn. Each overlay is combined with the result of the
        /// step before it. Example: with Ansi31 selected, crossties checked and ties unchecked, the
        /// result is secAnsi combined with secDrawCrosstie.
        /// </summary>
        private void SectionImage()
        {
            if (this.rdo_hatchpattern.Value) this.pictureBox2.Image = Resource.secAnsi;
            else this.pictureBox2.Image = Resource.secSolid;
            if (this.chk_draw_cross.Value) this.pictureBox2.Image = Assistant.CombineTwoImages(this.pictureBox2.Image, Resource.secDrawCrosstie);
            if (this.chk_draw_tie.Value) this.pictureBox2.Image = Assistant.CombineTwoImages(this.pictureBox2.Image, Resource.secBzoneTie);
        }
        private void help_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Because components is null here, only base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tab pages (code and ductility, lengths and scales, horizontal and stirrup,
        /// spandrel). It also builds the two preview boxes, which sit outside the tab control so
        /// they stay visible on every tab. Leave handlers are attached to the validated length
        /// boxes, and CheckedChanged handlers to the 3D, hatch, crosstie and tie options.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            this.CodeDuctility = new System.Windows.Forms.TabPage();
            this.groupBox2 = new GroupBox();
            this.rdo_duchi = new RadioButton();
            this.rdo_ducint = new RadioButton();
            this.rdo_duclow = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.cmb_tog_code = new ComboBox();
            this.LengthsScales = new System.Windows.Forms.TabPage();
            this.groupBox16 = new GroupBox();
            this.rdo_hatchpattern1 = new RadioButton();
            this.rdo_hatchpattern = new RadioButton();
            this.groupBox17 = new GroupBox();
            this.lable22 = new Label();
            this.lable21 = new Label();
            this.lable20 = new Label();
            this.cmb_spandrel_scale = new ComboBox();
            this.cmb_sec_scale = new ComboBox();
            this.cmb_elev_scale = new ComboBox();
            this.lable19 = new Label();
            this.lable18 = new Label();
            this.lable17 = new Label();
            this.groupBox15 = new GroupBox();
            this.chk_tog_draw_3d = new NorreLia.UserInterface.CheckBox();
            this.dbl_vishook_col = new NorreLia.UserInterface.DoubleBox();
            this.lable16 = new Label();
            this.groupBox14 = new GroupBox();
            this.dbl_offset_model_draft = new NorreLia.UserInterface.DoubleBox();
            this.dbl_fondh = new NorreLia.UserInterface.DoubleBox();
            this.lable15 = new Label();
            this.lable14 = new Label();
            this.HorizontalStirrup = new System.Windows.Forms.TabPage();
            this.groupBox13 = new GroupBox();
            this.lable13 = new Label();
            this.chk_draw_tie = new NorreLia.UserInterface.CheckBox();
            this.lable12 = new Label();
            this.chk_draw_cross = new NorreLia.UserInterface.CheckBox();
            this.lable11 = new Label();
            this.chk_draw_elevation_horbar = new NorreLia.UserInterface.CheckBox();
            this.groupBox12 = new GroupBox();
            this.rdo_stirr_text_formt2 = new RadioButton();
            this.rdo_stirr_text_formt1 = new RadioButton();
            this.groupBox11 = new GroupBox();
            this.lable10 = new Label();
            this.lable9 = new Label();
            this.dbl_hor_dist = new NorreLia.UserInterface.DoubleBox();
            this.dbl_stirrups_dist = new NorreLia.UserInterface.DoubleBox();
            this.lable8 = new Label();
            this.lable7 = new Label();
            this.cmb_kham_size_nb_zone = new ComboBox();
            this.cmb_wall_kham_size = new ComboBox();
            this.lable5 = new Label();
            this.Stirrups = new Label();
            this.dbl_wall_kham_round_off = new NorreLia.UserInterface.DoubleBox();
            this.dbl_mini_s_dist_wall = new NorreLia.UserInterface.DoubleBox();
            this.lable3 = new Label();
            this.lable2 = new Label();
            this.chl_horizontal_bars = new CheckedListBox();
            this.chl_wall_khamsize = new CheckedListBox();
            this.lable1 = new Label();
            this.panel1 = new Panel();
            this.rdo_cond_at2_wall = new RadioButton();
            this.rdo_cond_at_wall = new RadioButton();
            this.rdo_wall_constant_kham = new RadioButton();
            this.rdo_wall_constant_kham1 = new RadioButton();
            this.lable23 = new Label();
            this.lable4 = new Label();
            this.lable6 = new Label();
            this.SpandrelParameters = new System.Windows.Forms.TabPage();
            this.groupBox18 = new GroupBox();
            this.cmb_diag_stirr_size = new ComboBox();
            this.lable29 = new Label();
            this.lable28 = new Label();
            this.lable27 = new Label();
            this.chl_vertical_barsize = new CheckedListBox();
            this.chl_diagonal_barsize = new CheckedListBox();
            this.chl_flexural_barsize = new CheckedListBox();
            this.lable26 = new Label();
            this.lable25 = new Label();
            this.lable24 = new Label();
            this.groupBox3 = new GroupBox();
            this.pictureBox2 = new PictureBox();
            this.groupBox4 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.help = new Button();
            this.close = new NorreLia.UserInterface.ButtonOK();
            this.cancel = new NorreLia.UserInterface.ButtonCancel();
            this.tabControl1.SuspendLayout();
            this.CodeDuctility.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.LengthsScales.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.HorizontalStirrup.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SpandrelParameters.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.CodeDuctility);
            this.tabControl1.Controls.Add(this.LengthsScales);
            this.tabControl1.Controls.Add(this.HorizontalStirrup);
            this.tabControl1.Controls.Add(this.SpandrelParameters);
            this.tabControl1.Location = new System.Drawing.Point(8, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(598, 522);
            this.tabControl1.TabIndex = 0;
            // 
            // CodeDuctility
            // 
            this.CodeDuctility.Controls.Add(this.groupBox2);
            this.CodeDuctility.Controls.Add(this.groupBox1);
            this.CodeDuctility.Location = new System.Drawing.Point(4, 22);
            this.CodeDuctility.Name = "CodeDuctility";
            this.CodeDuctility.Size = new System.Drawing.Size(590, 496);
            this.CodeDuctility.TabIndex = 0;
            this.CodeDuctility.Text = " Code - Ductility";
            this.CodeDuctility.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdo_duchi);
            this.groupBox2.Controls.Add(this.rdo_ducint);
            this.groupBox2.Controls.Add(this.rdo_duclow);
            this.groupBox2.Location = new System.Drawing.Point(373, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(210, 230);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ductility";
            // 
            // rdo_duchi
            // 
            this.rdo_duchi.AllowNull = true;
            this.rdo_duchi.AutoSize = true;
            this.rdo_duchi.Location = new System.Drawing.Point(21, 66);
            this.rdo_duchi.Name = "rdo_duchi";
            this.rdo_duchi.Size = new System.Drawing.Size(47, 17);
            this.rdo_duchi.TabIndex = 2;
            this.rdo_duchi.TabStop = true;
            this.rdo_duchi.Text = "High";
            this.rdo_duchi.UseVisualStyleBackColor = true;
            // 
            // rdo_ducint
            // 
            this.rdo_ducint.AllowNull = true;
            this.rdo_ducint.AutoSize = true;
            this.rdo_ducint.Location = new System.Drawing.Point(21, 43);
            this.rdo_ducint.Name = "rdo_ducint";
            this.rdo_ducint.Size = new System.Drawing.Size(83, 17);
            this.rdo_ducint.TabIndex = 1;
            this.rdo_ducint.TabStop = true;
            this.rdo_ducint.Text = "Intermediate";
            this.rdo_ducint.UseVisualStyleBackColor = true;
            // 
            // rdo_duclow
            // 
            this.rdo_duclow.AllowNull = true;
            this.rdo_duclow.AutoSize = true;
            this.rdo_duclow.Enabled = false;
            this.rdo_duclow.Location = new System.Drawing.Point(21, 20);
            this.rdo_duclow.Name = "rdo_duclow";
            this.rdo_duclow.Size = new System.Drawing.Size(45, 17);
            this.rdo_duclow.TabIndex = 0;
            this.rdo_duclow.TabStop = true;
            this.rdo_duclow.Text = "Low";
            this.rdo_duclow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmb_tog_code);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(357, 230);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Code";
            // 
            // cmb_tog_code
            // 
            this.cmb_tog_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_tog_code.FormattingEnabled = true;
            this.cmb_tog_code.Location = new System.Drawing.Point(6, 19);
            this.cmb_tog_code.Name = "cmb_tog_code";
            this.cmb_tog_code.Size = new System.Drawing.Size(328, 21);
            this.cmb_tog_code.TabIndex = 2;
            // 
            // LengthsScales
            // 
            this.LengthsScales.Controls.Add(this.groupBox16);
            this.LengthsScales.Controls.Add(this.groupBox17);
            this.LengthsScales.Controls.Add(this.groupBox15);
            this.LengthsScales.Controls.Add(this.groupBox14);
            this.LengthsScales.Location = new System.Drawing.Point(4, 22);
            this.LengthsScales.Name = "LengthsScales";
            this.LengthsScales.Size = new System.Drawing.Size(590, 496);
            this.LengthsScales.TabIndex = 1;
            this.LengthsScales.Text = "Lengths and Scales";
            this.LengthsScales.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.rdo_hatchpattern1);
            this.groupBox16.Controls.Add(this.rdo_hatchpattern);
            this.groupBox16.Location = new System.Drawing.Point(306, 123);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(277, 113);
            this.groupBox16.TabIndex = 13;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "B-Zone Hatch Pattern";
            // 
            // rdo_hatchpattern1
            // 
            this.rdo_hatchpattern1.AllowNull = true;
            this.rdo_hatchpattern1.AutoSize = true;
            this.rdo_hatchpattern1.Location = new System.Drawing.Point(7, 48);
            this.rdo_hatchpattern1.Name = "rdo_hatchpattern1";
            this.rdo_hatchpattern1.Size = new System.Drawing.Size(48, 17);
            this.rdo_hatchpattern1.TabIndex = 1;
            this.rdo_hatchpattern1.TabStop = true;
            this.rdo_hatchpattern1.Text = "Solid";
            this.rdo_hatchpattern1.UseVisualStyleBackColor = true;
            // 
            // rdo_hatchpattern
            // 
            this.rdo_hatchpattern.AllowNull = true;
            this.rdo_hatchpattern.AutoSize = true;
            this.rdo_hatchpattern.Location = new System.Drawing.Point(7, 22);
            this.rdo_hatchpattern.Name = "rdo_hatchpattern";
            this.rdo_hatchpattern.Size = new System.Drawing.Size(57, 17);
            this.rdo_hatchpattern.TabIndex = 0;
            this.rdo_hatchpattern.TabStop = true;
            this.rdo_hatchpattern.Text = "Ansi31";
            this.rdo_hatchpattern.UseVisualStyleBackColor = true;
            this.rdo_hatchpattern.CheckedChanged += new System.EventHandler(this.rdo_hatchpattern_CheckedChanged);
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
            this.groupBox17.Location = new System.Drawing.Point(6, 123);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(294, 113);
            this.groupBox17.TabIndex = 12;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Scales";
            // 
            // lable22
            // 
            this.lable22.AutoSize = true;
            this.lable22.Location = new System.Drawing.Point(193, 74);
            this.lable22.Name = "lable22";
            this.lable22.Size = new System.Drawing.Size(16, 13);
            this.lable22.Text = "1:";
            // 
            // lable21
            // 
            this.lable21.AutoSize = true;
            this.lable21.Location = new System.Drawing.Point(193, 48);
            this.lable21.Name = "lable21";
            this.lable21.Size = new System.Drawing.Size(16, 13);
            this.lable21.Text = "1:";
            // 
            // lable20
            // 
            this.lable20.AutoSize = true;
            this.lable20.Location = new System.Drawing.Point(193, 22);
            this.lable20.Name = "lable20";
            this.lable20.Size = new System.Drawing.Size(16, 13);
            this.lable20.Text = "1:";
            // 
            // cmb_spandrel_scale
            // 
            this.cmb_spandrel_scale.Location = new System.Drawing.Point(215, 71);
            this.cmb_spandrel_scale.Name = "cmb_spandrel_scale";
            this.cmb_spandrel_scale.Size = new System.Drawing.Size(73, 21);
            this.cmb_spandrel_scale.TabIndex = 7;
            // 
            // cmb_sec_scale
            // 
            this.cmb_sec_scale.Location = new System.Drawing.Point(215, 45);
            this.cmb_sec_scale.Name = "cmb_sec_scale";
            this.cmb_sec_scale.Size = new System.Drawing.Size(73, 21);
            this.cmb_sec_scale.TabIndex = 6;
            // 
            // cmb_elev_scale
            // 
            this.cmb_elev_scale.Location = new System.Drawing.Point(215, 19);
            this.cmb_elev_scale.Name = "cmb_elev_scale";
            this.cmb_elev_scale.Size = new System.Drawing.Size(73, 21);
            this.cmb_elev_scale.TabIndex = 5;
            // 
            // lable19
            // 
            this.lable19.AutoSize = true;
            this.lable19.Location = new System.Drawing.Point(6, 74);
            this.lable19.Name = "lable19";
            this.lable19.Size = new System.Drawing.Size(79, 13);
            this.lable19.Text = "S&pandrel Scale";
            // 
            // lable18
            // 
            this.lable18.AutoSize = true;
            this.lable18.Location = new System.Drawing.Point(6, 48);
            this.lable18.Name = "lable18";
            this.lable18.Size = new System.Drawing.Size(73, 13);
            this.lable18.Text = "&Section Scale";
            // 
            // lable17
            // 
            this.lable17.AutoSize = true;
            this.lable17.Location = new System.Drawing.Point(6, 22);
            this.lable17.Name = "lable17";
            this.lable17.Size = new System.Drawing.Size(81, 13);
            this.lable17.Text = "Elevation Scale";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.chk_tog_draw_3d);
            this.groupBox15.Controls.Add(this.dbl_vishook_col);
            this.groupBox15.Controls.Add(this.lable16);
            this.groupBox15.Location = new System.Drawing.Point(306, 6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(277, 113);
            this.groupBox15.TabIndex = 11;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Visual Options";
            // 
            // chk_tog_draw_3d
            // 
            this.chk_tog_draw_3d.AllowNull = true;
            this.chk_tog_draw_3d.AutoSize = true;
            this.chk_tog_draw_3d.Label = "Draw 3D View";
            this.chk_tog_draw_3d.Location = new System.Drawing.Point(19, 49);
            this.chk_tog_draw_3d.Name = "chk_tog_draw_3d";
            this.chk_tog_draw_3d.Size = new System.Drawing.Size(94, 17);
            this.chk_tog_draw_3d.TabIndex = 4;
            this.chk_tog_draw_3d.Text = "Draw 3D View";
            this.chk_tog_draw_3d.UseVisualStyleBackColor = true;
            this.chk_tog_draw_3d.CheckedChanged += new System.EventHandler(this.chk_tog_draw_3d_CheckedChanged);
            // 
            // dbl_vishook_col
            // 
            this.dbl_vishook_col.AllowNegative = false;
            this.dbl_vishook_col.Label = "Visual Hook Length";
            this.dbl_vishook_col.Location = new System.Drawing.Point(188, 24);
            this.dbl_vishook_col.Name = "dbl_vishook_col";
            this.dbl_vishook_col.Size = new System.Drawing.Size(79, 20);
            this.dbl_vishook_col.TabIndex = 3;
            this.dbl_vishook_col.Leave += new System.EventHandler(this.dbl_vishook_col_Leave);
            // 
            // lable16
            // 
            this.lable16.AutoSize = true;
            this.lable16.Location = new System.Drawing.Point(16, 26);
            this.lable16.Name = "lable16";
            this.lable16.Size = new System.Drawing.Size(100, 13);
            this.lable16.Text = "Visual Hook Length";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.dbl_offset_model_draft);
            this.groupBox14.Controls.Add(this.dbl_fondh);
            this.groupBox14.Controls.Add(this.lable15);
            this.groupBox14.Controls.Add(this.lable14);
            this.groupBox14.Location = new System.Drawing.Point(6, 6);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(294, 113);
            this.groupBox14.TabIndex = 10;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Lengths";
            // 
            // dbl_offset_model_draft
            // 
            this.dbl_offset_model_draft.AllowZero = true;
            this.dbl_offset_model_draft.Label = "Story Level Offset";
            this.dbl_offset_model_draft.Location = new System.Drawing.Point(187, 47);
            this.dbl_offset_model_draft.Name = "dbl_offset_model_draft";
            this.dbl_offset_model_draft.Size = new System.Drawing.Size(100, 20);
            this.dbl_offset_model_draft.TabIndex = 3;
            // 
            // dbl_fondh
            // 
            this.dbl_fondh.AllowNegative = false;
            this.dbl_fondh.Label = "Foundation Height";
            this.dbl_fondh.Location = new System.Drawing.Point(187, 21);
            this.dbl_fondh.Name = "dbl_fondh";
            this.dbl_fondh.Size = new System.Drawing.Size(100, 20);
            this.dbl_fondh.TabIndex = 2;
            this.dbl_fondh.Leave += new System.EventHandler(this.dbl_fondh_Leave);
            // 
            // lable15
            // 
            this.lable15.AutoSize = true;
            this.lable15.Location = new System.Drawing.Point(7, 53);
            this.lable15.Name = "lable15";
            this.lable15.Size = new System.Drawing.Size(114, 13);
            this.lable15.Text = "Story Level Offset (cm)";
            // 
            // lable14
            // 
            this.lable14.AutoSize = true;
            this.lable14.Location = new System.Drawing.Point(6, 27);
            this.lable14.Name = "lable14";
            this.lable14.Size = new System.Drawing.Size(117, 13);
            this.lable14.Text = "Foundation Height (cm)";
            // 
            // HorizontalStirrup
            // 
            this.HorizontalStirrup.Controls.Add(this.groupBox13);
            this.HorizontalStirrup.Controls.Add(this.groupBox12);
            this.HorizontalStirrup.Controls.Add(this.groupBox11);
            this.HorizontalStirrup.Location = new System.Drawing.Point(4, 22);
            this.HorizontalStirrup.Name = "HorizontalStirrup";
            this.HorizontalStirrup.Size = new System.Drawing.Size(590, 496);
            this.HorizontalStirrup.TabIndex = 2;
            this.HorizontalStirrup.Text = "Horizontal and Stirrup";
            this.HorizontalStirrup.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.lable13);
            this.groupBox13.Controls.Add(this.chk_draw_tie);
            this.groupBox13.Controls.Add(this.lable12);
            this.groupBox13.Controls.Add(this.chk_draw_cross);
            this.groupBox13.Controls.Add(this.lable11);
            this.groupBox13.Controls.Add(this.chk_draw_elevation_horbar);
            this.groupBox13.Location = new System.Drawing.Point(439, 90);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(148, 146);
            this.groupBox13.TabIndex = 10;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Other";
            // 
            // lable13
            // 
            this.lable13.AutoSize = true;
            this.lable13.Location = new System.Drawing.Point(27, 105);
            this.lable13.Name = "lable13";
            this.lable13.Size = new System.Drawing.Size(99, 13);
            this.lable13.Text = "(if Pier with Column)";
            // 
            // chk_draw_tie
            // 
            this.chk_draw_tie.AllowNull = true;
            this.chk_draw_tie.AutoSize = true;
            this.chk_draw_tie.Location = new System.Drawing.Point(10, 88);
            this.chk_draw_tie.Name = "chk_draw_tie";
            this.chk_draw_tie.Size = new System.Drawing.Size(137, 17);
            this.chk_draw_tie.TabIndex = 6;
            this.chk_draw_tie.Text = "Draw Tie inside B-Zone";
            this.chk_draw_tie.UseVisualStyleBackColor = true;
            this.chk_draw_tie.CheckedChanged += new System.EventHandler(this.chk_draw_tie_CheckedChanged);
            // 
            // lable12
            // 
            this.lable12.AutoSize = true;
            this.lable12.Location = new System.Drawing.Point(27, 72);
            this.lable12.Name = "lable12";
            this.lable12.Size = new System.Drawing.Size(42, 13);
            this.lable12.Text = "B-Zone";
            // 
            // chk_draw_cross
            // 
            this.chk_draw_cross.AllowNull = true;
            this.chk_draw_cross.AutoSize = true;
            this.chk_draw_cross.Location = new System.Drawing.Point(10, 55);
            this.chk_draw_cross.Name = "chk_draw_cross";
            this.chk_draw_cross.Size = new System.Drawing.Size(126, 17);
            this.chk_draw_cross.TabIndex = 3;
            this.chk_draw_cross.Text = "Draw Crossties out of";
            this.chk_draw_cross.UseVisualStyleBackColor = true;
            this.chk_draw_cross.CheckedChanged += new System.EventHandler(this.chk_draw_cross_CheckedChanged);
            // 
            // lable11
            // 
            this.lable11.AutoSize = true;
            this.lable11.Location = new System.Drawing.Point(27, 36);
            this.lable11.Name = "lable11";
            this.lable11.Size = new System.Drawing.Size(115, 13);
            this.lable11.Text = "Expresion on Elevation";
            // 
            // chk_draw_elevation_horbar
            // 
            this.chk_draw_elevation_horbar.AllowNull = true;
            this.chk_draw_elevation_horbar.AutoSize = true;
            this.chk_draw_elevation_horbar.Location = new System.Drawing.Point(10, 19);
            this.chk_draw_elevation_horbar.Name = "chk_draw_elevation_horbar";
            this.chk_draw_elevation_horbar.Size = new System.Drawing.Size(127, 17);
            this.chk_draw_elevation_horbar.TabIndex = 0;
            this.chk_draw_elevation_horbar.Text = "Show Horizontal bar  ";
            this.chk_draw_elevation_horbar.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rdo_stirr_text_formt2);
            this.groupBox12.Controls.Add(this.rdo_stirr_text_formt1);
            this.groupBox12.Location = new System.Drawing.Point(437, 6);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(147, 78);
            this.groupBox12.TabIndex = 9;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Text Format";
            // 
            // rdo_stirr_text_formt2
            // 
            this.rdo_stirr_text_formt2.AllowNull = true;
            this.rdo_stirr_text_formt2.AutoSize = true;
            this.rdo_stirr_text_formt2.Location = new System.Drawing.Point(6, 42);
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
            this.groupBox11.Controls.Add(this.lable10);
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
            this.groupBox11.Location = new System.Drawing.Point(6, 6);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(425, 230);
            this.groupBox11.TabIndex = 8;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Reinforcement";
            // 
            // lable10
            // 
            this.lable10.AutoSize = true;
            this.lable10.Location = new System.Drawing.Point(256, 198);
            this.lable10.Name = "lable10";
            this.lable10.Size = new System.Drawing.Size(21, 13);
            this.lable10.Text = "cm";
            // 
            // lable9
            // 
            this.lable9.AutoSize = true;
            this.lable9.Location = new System.Drawing.Point(256, 170);
            this.lable9.Name = "lable9";
            this.lable9.Size = new System.Drawing.Size(21, 13);
            this.lable9.Text = "cm";
            // 
            // dbl_hor_dist
            // 
            this.dbl_hor_dist.AllowNegative = false;
            this.dbl_hor_dist.Label = "Custom Horizintal Distance";
            this.dbl_hor_dist.Location = new System.Drawing.Point(196, 195);
            this.dbl_hor_dist.Name = "dbl_hor_dist";
            this.dbl_hor_dist.Size = new System.Drawing.Size(50, 20);
            this.dbl_hor_dist.TabIndex = 20;
            this.dbl_hor_dist.Leave += new System.EventHandler(this.int_hor_dist_Leave);
            // 
            // dbl_stirrups_dist
            // 
            this.dbl_stirrups_dist.AllowNegative = false;
            this.dbl_stirrups_dist.Label = "Custom Stirrups Distance";
            this.dbl_stirrups_dist.Location = new System.Drawing.Point(196, 167);
            this.dbl_stirrups_dist.Name = "dbl_stirrups_dist";
            this.dbl_stirrups_dist.Size = new System.Drawing.Size(50, 20);
            this.dbl_stirrups_dist.TabIndex = 19;
            this.dbl_stirrups_dist.Leave += new System.EventHandler(this.int_stirrups_dist_Leave);
            // 
            // lable8
            // 
            this.lable8.AutoSize = true;
            this.lable8.Location = new System.Drawing.Point(174, 197);
            this.lable8.Name = "lable8";
            this.lable8.Size = new System.Drawing.Size(18, 13);
            this.lable8.Text = "@";
            // 
            // lable7
            // 
            this.lable7.AutoSize = true;
            this.lable7.Location = new System.Drawing.Point(174, 170);
            this.lable7.Name = "lable7";
            this.lable7.Size = new System.Drawing.Size(18, 13);
            this.lable7.Text = "@";
            // 
            // cmb_kham_size_nb_zone
            // 
            this.cmb_kham_size_nb_zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_kham_size_nb_zone.FormattingEnabled = true;
            this.cmb_kham_size_nb_zone.Location = new System.Drawing.Point(118, 193);
            this.cmb_kham_size_nb_zone.Name = "cmb_kham_size_nb_zone";
            this.cmb_kham_size_nb_zone.Size = new System.Drawing.Size(50, 21);
            this.cmb_kham_size_nb_zone.TabIndex = 14;
            // 
            // cmb_wall_kham_size
            // 
            this.cmb_wall_kham_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_wall_kham_size.FormattingEnabled = true;
            this.cmb_wall_kham_size.Location = new System.Drawing.Point(118, 166);
            this.cmb_wall_kham_size.Name = "cmb_wall_kham_size";
            this.cmb_wall_kham_size.Size = new System.Drawing.Size(50, 21);
            this.cmb_wall_kham_size.TabIndex = 13;
            // 
            // lable5
            // 
            this.lable5.AutoSize = true;
            this.lable5.Location = new System.Drawing.Point(31, 196);
            this.lable5.Name = "lable5";
            this.lable5.Size = new System.Drawing.Size(54, 13);
            this.lable5.Text = "Horizontal";
            // 
            // Stirrups
            // 
            this.Stirrups.AutoSize = true;
            this.Stirrups.Location = new System.Drawing.Point(31, 169);
            this.Stirrups.Name = "Stirrups";
            this.Stirrups.Size = new System.Drawing.Size(42, 13);
            this.Stirrups.Text = "Stirrups";
            // 
            // dbl_wall_kham_round_off
            // 
            this.dbl_wall_kham_round_off.AllowNegative = false;
            this.dbl_wall_kham_round_off.Label = "Distance Round off";
            this.dbl_wall_kham_round_off.Location = new System.Drawing.Point(169, 110);
            this.dbl_wall_kham_round_off.Minimum = 0D;
            this.dbl_wall_kham_round_off.Name = "dbl_wall_kham_round_off";
            this.dbl_wall_kham_round_off.Size = new System.Drawing.Size(50, 20);
            this.dbl_wall_kham_round_off.TabIndex = 10;
            this.dbl_wall_kham_round_off.Leave += new System.EventHandler(this.dbl_kham_round_off_Leave);
            // 
            // dbl_mini_s_dist_wall
            // 
            this.dbl_mini_s_dist_wall.AllowNegative = false;
            this.dbl_mini_s_dist_wall.Label = "Minimum Bar Distance";
            this.dbl_mini_s_dist_wall.Location = new System.Drawing.Point(169, 84);
            this.dbl_mini_s_dist_wall.Minimum = 0D;
            this.dbl_mini_s_dist_wall.Name = "dbl_mini_s_dist_wall";
            this.dbl_mini_s_dist_wall.Size = new System.Drawing.Size(50, 20);
            this.dbl_mini_s_dist_wall.TabIndex = 9;
            this.dbl_mini_s_dist_wall.Leave += new System.EventHandler(this.int_mini_s_dist_col_Leave);
            // 
            // lable3
            // 
            this.lable3.AutoSize = true;
            this.lable3.Location = new System.Drawing.Point(28, 113);
            this.lable3.Name = "lable3";
            this.lable3.Size = new System.Drawing.Size(122, 13);
            this.lable3.Text = "Distance R&ound off (cm)";
            // 
            // lable2
            // 
            this.lable2.AutoSize = true;
            this.lable2.Location = new System.Drawing.Point(28, 87);
            this.lable2.Name = "lable2";
            this.lable2.Size = new System.Drawing.Size(135, 13);
            this.lable2.Text = "Minimum Bar Distance (cm)";
            // 
            // chl_horizontal_bars
            // 
            this.chl_horizontal_bars.FormattingEnabled = true;
            this.chl_horizontal_bars.Label = "Horizontal Rebar Size";
            this.chl_horizontal_bars.Location = new System.Drawing.Point(361, 33);
            this.chl_horizontal_bars.Name = "chl_horizontal_bars";
            this.chl_horizontal_bars.Size = new System.Drawing.Size(56, 109);
            this.chl_horizontal_bars.TabIndex = 6;
            // 
            // chl_wall_khamsize
            // 
            this.chl_wall_khamsize.FormattingEnabled = true;
            this.chl_wall_khamsize.Label = "Stirrups Rebar Size";
            this.chl_wall_khamsize.Location = new System.Drawing.Point(289, 33);
            this.chl_wall_khamsize.Name = "chl_wall_khamsize";
            this.chl_wall_khamsize.Size = new System.Drawing.Size(56, 109);
            this.chl_wall_khamsize.TabIndex = 4;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(76, 48);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(92, 13);
            this.lable1.Text = "Increasing priority:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdo_cond_at2_wall);
            this.panel1.Controls.Add(this.rdo_cond_at_wall);
            this.panel1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.panel1.Location = new System.Drawing.Point(169, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(106, 45);
            this.panel1.TabIndex = 2;
            // 
            // rdo_cond_at2_wall
            // 
            this.rdo_cond_at2_wall.AllowNull = true;
            this.rdo_cond_at2_wall.AutoSize = true;
            this.rdo_cond_at2_wall.Location = new System.Drawing.Point(4, 25);
            this.rdo_cond_at2_wall.Name = "rdo_cond_at2_wall";
            this.rdo_cond_at2_wall.Size = new System.Drawing.Size(79, 17);
            this.rdo_cond_at2_wall.TabIndex = 1;
            this.rdo_cond_at2_wall.TabStop = true;
            this.rdo_cond_at2_wall.Text = "By Bar Size";
            this.rdo_cond_at2_wall.UseVisualStyleBackColor = true;
            // 
            // rdo_cond_at_wall
            // 
            this.rdo_cond_at_wall.AllowNull = true;
            this.rdo_cond_at_wall.AutoSize = true;
            this.rdo_cond_at_wall.Location = new System.Drawing.Point(4, 4);
            this.rdo_cond_at_wall.Name = "rdo_cond_at_wall";
            this.rdo_cond_at_wall.Size = new System.Drawing.Size(101, 17);
            this.rdo_cond_at_wall.TabIndex = 0;
            this.rdo_cond_at_wall.TabStop = true;
            this.rdo_cond_at_wall.Text = "By Bar Distance";
            this.rdo_cond_at_wall.UseVisualStyleBackColor = true;
            // 
            // rdo_wall_constant_kham
            // 
            this.rdo_wall_constant_kham.AllowNull = true;
            this.rdo_wall_constant_kham.AutoSize = true;
            this.rdo_wall_constant_kham.Location = new System.Drawing.Point(6, 144);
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
            this.rdo_wall_constant_kham1.Location = new System.Drawing.Point(6, 16);
            this.rdo_wall_constant_kham1.Name = "rdo_wall_constant_kham1";
            this.rdo_wall_constant_kham1.Size = new System.Drawing.Size(174, 17);
            this.rdo_wall_constant_kham1.TabIndex = 0;
            this.rdo_wall_constant_kham1.TabStop = true;
            this.rdo_wall_constant_kham1.Text = "Ductility && Output Requirements";
            this.rdo_wall_constant_kham1.UseVisualStyleBackColor = true;
            // 
            // lable23
            // 
            this.lable23.AutoSize = true;
            this.lable23.Location = new System.Drawing.Point(362, 15);
            this.lable23.Name = "lable23";
            this.lable23.Size = new System.Drawing.Size(54, 13);
            this.lable23.Text = "Horizontal";
            // 
            // lable4
            // 
            this.lable4.AutoSize = true;
            this.lable4.Location = new System.Drawing.Point(297, 15);
            this.lable4.Name = "lable4";
            this.lable4.Size = new System.Drawing.Size(42, 13);
            this.lable4.Text = "Stirrups";
            // 
            // lable6
            // 
            this.lable6.AutoSize = true;
            this.lable6.Location = new System.Drawing.Point(125, 148);
            this.lable6.Name = "lable6";
            this.lable6.Size = new System.Drawing.Size(36, 13);
            this.lable6.Text = "Rebar";
            // 
            // SpandrelParameters
            // 
            this.SpandrelParameters.Controls.Add(this.groupBox18);
            this.SpandrelParameters.Location = new System.Drawing.Point(4, 22);
            this.SpandrelParameters.Name = "SpandrelParameters";
            this.SpandrelParameters.Size = new System.Drawing.Size(590, 496);
            this.SpandrelParameters.TabIndex = 3;
            this.SpandrelParameters.Text = "Spandrel Parameters";
            this.SpandrelParameters.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.Color.Transparent;
            this.groupBox18.Controls.Add(this.cmb_diag_stirr_size);
            this.groupBox18.Controls.Add(this.lable29);
            this.groupBox18.Controls.Add(this.lable28);
            this.groupBox18.Controls.Add(this.lable27);
            this.groupBox18.Controls.Add(this.chl_vertical_barsize);
            this.groupBox18.Controls.Add(this.chl_diagonal_barsize);
            this.groupBox18.Controls.Add(this.chl_flexural_barsize);
            this.groupBox18.Controls.Add(this.lable26);
            this.groupBox18.Controls.Add(this.lable25);
            this.groupBox18.Controls.Add(this.lable24);
            this.groupBox18.Location = new System.Drawing.Point(6, 6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(575, 230);
            this.groupBox18.TabIndex = 10;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Reinforcement";
            // 
            // cmb_diag_stirr_size
            // 
            this.cmb_diag_stirr_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_diag_stirr_size.FormattingEnabled = true;
            this.cmb_diag_stirr_size.Location = new System.Drawing.Point(312, 117);
            this.cmb_diag_stirr_size.Name = "cmb_diag_stirr_size";
            this.cmb_diag_stirr_size.Size = new System.Drawing.Size(80, 21);
            this.cmb_diag_stirr_size.TabIndex = 14;
            // 
            // lable29
            // 
            this.lable29.AutoSize = true;
            this.lable29.Location = new System.Drawing.Point(211, 120);
            this.lable29.Name = "lable29";
            this.lable29.Size = new System.Drawing.Size(84, 13);
            this.lable29.Text = "Stirrups Bar Size";
            // 
            // lable28
            // 
            this.lable28.AutoSize = true;
            this.lable28.Location = new System.Drawing.Point(232, 36);
            this.lable28.Name = "lable28";
            this.lable28.Size = new System.Drawing.Size(216, 26);
            this.lable28.Text = "Horizontal bars of spandrels will set same as \r\nhorizontal bars of piers.";
            // 
            // lable27
            // 
            this.lable27.AutoSize = true;
            this.lable27.BackColor = System.Drawing.Color.Transparent;
            this.lable27.ForeColor = System.Drawing.Color.DarkGreen;
            this.lable27.Location = new System.Drawing.Point(211, 20);
            this.lable27.Name = "lable27";
            this.lable27.Size = new System.Drawing.Size(52, 13);
            this.lable27.Text = "Attention:";
            // 
            // chl_vertical_barsize
            // 
            this.chl_vertical_barsize.FormattingEnabled = true;
            this.chl_vertical_barsize.Label = "Vertical Rebar Size";
            this.chl_vertical_barsize.Location = new System.Drawing.Point(133, 34);
            this.chl_vertical_barsize.Name = "chl_vertical_barsize";
            this.chl_vertical_barsize.Size = new System.Drawing.Size(56, 169);
            this.chl_vertical_barsize.TabIndex = 9;
            // 
            // chl_diagonal_barsize
            // 
            this.chl_diagonal_barsize.FormattingEnabled = true;
            this.chl_diagonal_barsize.Label = "Diagonal Rebar Size";
            this.chl_diagonal_barsize.Location = new System.Drawing.Point(71, 34);
            this.chl_diagonal_barsize.Name = "chl_diagonal_barsize";
            this.chl_diagonal_barsize.Size = new System.Drawing.Size(56, 169);
            this.chl_diagonal_barsize.TabIndex = 8;
            // 
            // chl_flexural_barsize
            // 
            this.chl_flexural_barsize.FormattingEnabled = true;
            this.chl_flexural_barsize.Label = "Flexure Rebar Size";
            this.chl_flexural_barsize.Location = new System.Drawing.Point(9, 34);
            this.chl_flexural_barsize.Name = "chl_flexural_barsize";
            this.chl_flexural_barsize.Size = new System.Drawing.Size(56, 169);
            this.chl_flexural_barsize.TabIndex = 7;
            // 
            // lable26
            // 
            this.lable26.AutoSize = true;
            this.lable26.Location = new System.Drawing.Point(139, 19);
            this.lable26.Name = "lable26";
            this.lable26.Size = new System.Drawing.Size(42, 13);
            this.lable26.Text = "&Vertical";
            // 
            // lable25
            // 
            this.lable25.AutoSize = true;
            this.lable25.Location = new System.Drawing.Point(75, 19);
            this.lable25.Name = "lable25";
            this.lable25.Size = new System.Drawing.Size(49, 13);
            this.lable25.Text = "&Diagonal";
            // 
            // lable24
            // 
            this.lable24.AutoSize = true;
            this.lable24.Location = new System.Drawing.Point(18, 19);
            this.lable24.Name = "lable24";
            this.lable24.Size = new System.Drawing.Size(41, 13);
            this.lable24.Text = "&Flexure";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox3.Controls.Add(this.pictureBox2);
            this.groupBox3.Location = new System.Drawing.Point(318, 276);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(277, 244);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NorreLia.UserInterface.Resource.secSolid;
            this.pictureBox2.Location = new System.Drawing.Point(6, 15);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(261, 217);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Location = new System.Drawing.Point(18, 276);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(294, 244);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NorreLia.UserInterface.Resource.wall_3d;
            this.pictureBox1.Location = new System.Drawing.Point(6, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(281, 217);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // help
            // 
            this.help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.help.Location = new System.Drawing.Point(528, 541);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(75, 23);
            this.help.TabIndex = 6;
            this.help.Text = "Help";
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // close
            // 
            this.close.Location = new System.Drawing.Point(366, 541);
            this.close.Name = "close";
            this.close.TabIndex = 5;
            this.close.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(447, 541);
            this.cancel.Name = "cancel";
            this.cancel.TabIndex = 4;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // WallSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 576);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.help);
            this.Controls.Add(this.close);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tabControl1);
            this.Name = "WallSetting";
            this.Text = "Shearwall Setting";
            this.tabControl1.ResumeLayout(false);
            this.CodeDuctility.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.LengthsScales.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.HorizontalStirrup.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.SpandrelParameters.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
