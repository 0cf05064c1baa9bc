/*
 * Provides a tabbed settings dialog for column drawings, with pages for code and ductility,
 * lengths and scales, bar drafting, stirrups and type plans. The constructor sets DictionaryKey
 * and builds the controls. The OnStart, OnRun and OnReady overrides then fill combo and list boxes
 * from Assistant lists and from the form's Parameters, and pass controls paired with option radio
 * buttons to Binder.Bind under the property name "enabled". Leave handlers check one numeric box
 * each as focus moves away, showing an error and returning focus when the value is zero or out of
 * range. Ductility and code choices change other controls' values or visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Data;
using NorreLia.Application;

namespace NorreLia.UserInterface.Miscellaneous
{
public class ColumnSetting : Form
    {
        #region Constructors

        /// <summary>
        /// The key is the product name with "_Setting" appended, so a product string "P" gives
        /// "P_Setting". It is set before InitializeComponent creates any control.
        /// </summary>
        public ColumnSetting()
        {
            this.components = null;
            this.DictionaryKey = Valdanex.ProductName.GetStringValue() + "_Setting";
            this.InitializeComponent();
        }

        #endregion
        #region Declarations

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private ComboBox cmb_tog_code;
        private RadioButton rdo_duchi;
        private RadioButton rdo_ducint;
        private RadioButton rdo_duclow;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private Label Label4;
        private Label Label3;
        private Label Label2;
        private Label Label1;
        private DoubleBox dbl_offset_model_draft;
        private DoubleBox dbl_fondh;
        private DoubleBox dbl_tarwt;
        private DoubleBox dbl_tarht;
        private Label Label6;
        private Label Label5;
        private RadioButton rdo_column_cover_mode1;
        private RadioButton rdo_column_cover_mode0;
        private DoubleBox dbl_col_clear_cover;
        private Label col_cl_cov_text;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox9;
        private GroupBox groupBox8;
        /// <summary>
        /// Holds a percentage. ovl_posi_Leave rejects values above 100, and duchi_CheckedChanged
        /// overwrites this box with 50 or 0.
        /// </summary>
        private DoubleBox dbl_ovl_posi;
        private DoubleBox dbl_bararer;
        private Label Label9;
        private Label Label8;
        private Label Label12;
        private DoubleBox dbl_kam_hei;
        private DoubleBox dbl_kam_ang;
        private Label Label11;
        private Label Label10;
        private CheckBox chk_ovl_dim;
        private DoubleBox dbl_vishook_col;
        private DoubleBox dbl_tarhdstm;
        private Label Label14;
        private Label Label13;
        private GroupBox groupBox10;
        private Label Label15;
        private RadioButton rdo_constant_kham1;
        private CheckedListBox chk_khamsize;
        private Label Label16;
        private RadioButton rdo_cond_at2_col;
        private RadioButton rdo_cond_at_col;
        private Label Label18;
        private Label Label19;
        /// <summary>
        /// Holds a DoubleBox, so kham_round_off_Leave goes through the double overload of
        /// checkZeroToLeave.
        /// </summary>
        private DoubleBox int_kham_round_off;
        private RadioButton rdo_constant_kham;
        private Label Label21;
        private Label Label20;
        private ComboBox cmb_kham_size;
        private DoubleBox dbl_kham_dist;
        private Label Label22;
        private DoubleBox dbl_min_l0;
        private Label Label26;
        private Label Label24;
        private DoubleBox dbl_kham_dist_mid;
        private Label Label25;
        private Label Label23;
        private CheckBox chk_applyd4;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private RadioButton rdo_stirr_text_formt2;
        private RadioButton rdo_stirr_text_formt1;
        private DoubleBox dbl_l0_posi;
        private Label Label27;
        private CheckBox chk_fill_by_kham;
        private CheckBox chk_l0_dim;
        private GroupBox Shape;
        private Button btn_more_sett;
        private GroupBox groupBox14;
        private CheckBox chk_axe_col_size;
        private Label Label28;
        private DoubleBox dbl_col_size;
        private RadioButton rdo_inccol2;
        private RadioButton rdo_inccol1;
        private Panel panel1;
        private Label Label30;
        private Label Label29;
        private ButtonCancel cancel;
        private ButtonOK close;
        private Button help;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private DoubleBox dbl_mini_s_dist_col;
        private ComboBox cmb_colverscale;
        private ComboBox cmb_colhorscale;
        /// <summary>
        /// Shown only for one exact entry of cmb_tog_code; see cmb_tog_code_SelectedIndexChanged.
        /// </summary>
        private GroupBox fire;
        private ComboBox cmb_fire_resist;
        private Label label7;
        private Label Label50;
        #endregion
        #region Overrides

        /// <summary>
        /// Calls base.OnRun first, then binds in four groups. The custom cover label and box go
        /// with rdo_column_cover_mode1. The rebar-size list, priority panel, minimum distance and
        /// round-off go with rdo_constant_kham1. The custom rebar, distance and middle distance go
        /// with rdo_constant_kham. The custom column size and its unit label go with rdo_inccol2. A
        /// new input governed by one of these options needs its own Bind line here.
        /// </summary>
        public override void OnRun()
        {
        base.OnRun();
        Binder.Bind(this.col_cl_cov_text, "enabled", this.rdo_column_cover_mode1);
        Binder.Bind(this.dbl_col_clear_cover, "enabled", this.rdo_column_cover_mode1);
        Binder.Bind(this.Label15, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.Label16, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.Label18, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.Label19, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.panel1, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.chk_khamsize, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.dbl_mini_s_dist_col, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.int_kham_round_off, "enabled", this.rdo_constant_kham1);
        Binder.Bind(this.Label20, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.Label21, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.Label22, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.Label23, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.Label24, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.Label25, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.cmb_kham_size, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.dbl_kham_dist, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.dbl_kham_dist_mid, "enabled", this.rdo_constant_kham);
        Binder.Bind(this.dbl_col_size, "enabled", this.rdo_inccol2);
        Binder.Bind(this.Label28, "enabled", this.rdo_inccol2);
        }

        /// <summary>
        /// Expects Parameters to hold a string under "FormName" and a Values under "barscat"; the
        /// as casts give null for any other type. Both rebar-size lists are filled from the same
        /// "barscat" entry.
        /// </summary>
        public override void OnReady()
        {
        this.Text = this.Parameters["FormName"] as string;
        // Clearing before AddRange keeps a repeated OnReady call from listing every rebar size
        // twice.
        this.cmb_kham_size.Values.Clear();
        this.chk_khamsize.Values.Clear();
        this.cmb_kham_size.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
        this.chk_khamsize.Values.AddRange((this.Parameters["barscat"] as Values).ToArray());
        base.OnReady();
        }

        /// <summary>
        /// Runs base.OnStart before filling the four combo boxes. The horizontal and vertical scale
        /// boxes both take the same Assistant.ScaleList.
        /// </summary>
        public override void OnStart()
        {
        base.OnStart();
        this.cmb_tog_code.Values.AddRange(Assistant.CodeNames);
        this.cmb_fire_resist.Values.AddRange(Assistant.FireResistanceTime);
        this.cmb_colhorscale.Values.AddRange(Assistant.ScaleList);
        this.cmb_colverscale.Values.AddRange(Assistant.ScaleList);
        }


        #endregion
        #region Event Handlers

        private void col_size_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_col_size);
        }

        private void checkZeroToLeave(IntBox source)
        {
        int i = source.Value;
        if (i == 0)
            {
            MessageBox.Error("Value Must Be Greater Than 0 (Zero)");
            source.Focus();
            }
        }

        /// <summary>
        /// Rejects only an exact zero. Negative input is not tested here; the boxes wired to this
        /// overload have AllowNegative set to false in the designer. Each time focus leaves while
        /// the value is still zero, the error shows again and focus returns.
        /// </summary>
        private void checkZeroToLeave(DoubleBox source)
        {
        double i = source.Value;
        if (i == 0d)
            {
            MessageBox.Error("Value Must Be Greater Than 0 (Zero)");
            source.Focus();
            }
        }

        private void col_clear_cover_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_col_clear_cover);
        }

        private void column_cover_mode1_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Acts only when mode0 becomes checked, disabling the custom cover label and box directly.
        /// When mode0 is unchecked, nothing in this handler changes those two controls.
        /// </summary>
        private void column_cover_mode0_CheckedChanged(object sender, System.EventArgs e)
        {
        if (this.rdo_column_cover_mode0.Value)
            {
            this.col_cl_cov_text.Enabled = false;
            this.dbl_col_clear_cover.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every change of rdo_duchi's checked state. Selecting High sets overlap position
        /// 50 and leg height 10. Moving from High to another option sets 0 and 30, replacing
        /// whatever the user typed in those boxes.
        /// </summary>
        private void duchi_CheckedChanged(object sender, System.EventArgs e)
        {
        if (this.rdo_duchi.Value)
            {
            this.dbl_ovl_posi.Value = 50d;
            this.dbl_kam_hei.Value = 10d;
            }
        else
            {
            this.dbl_ovl_posi.Value = 0d;
            this.dbl_kam_hei.Value = 30d;
            }
        }

        private void fondh_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_fondh);
        }

        /// <summary>
        /// Mirrors column_cover_mode0_CheckedChanged: it disables the custom size box and its "cm"
        /// label only when "Actual Size" becomes checked.
        /// </summary>
        private void inccol1_CheckedChanged(object sender, System.EventArgs e)
        {
        if (this.rdo_inccol1.Value)
            {
            this.dbl_col_size.Enabled = false;
            this.Label28.Enabled = false;
            }
        }

        private void inccol2_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void kam_ang_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_kam_ang);
        }

        private void kam_hei_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_kam_hei);
        }

        private void kham_dist_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_kham_dist);
        }

        private void kham_dist_mid_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_kham_dist_mid);
        }

        private void kham_round_off_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.int_kham_round_off);
        }

        /// <summary>
        /// Enforces a lower bound of 45 rather than a zero check. For example, 44.5 shows the error
        /// and keeps focus, while 45 passes.
        /// </summary>
        private void min_l0_Leave(object sender, System.EventArgs e)
        {
        if (this.dbl_min_l0.Value < 45d)
            {
            MessageBox.Error("Value Must Be Greater or Equal Than 45");
            this.dbl_min_l0.Focus();
            }
        }

        private void mini_s_dist_col_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_mini_s_dist_col);
        }

        /// <summary>
        /// Enforces an upper bound only: 100 passes and 100.5 is rejected. Zero is accepted because
        /// the designer sets AllowZero on this box and no zero check runs here.
        /// </summary>
        private void ovl_posi_Leave(object sender, System.EventArgs e)
        {
        if (this.dbl_ovl_posi.Value > 100d)
            {
            MessageBox.Error("Value Must Be Less or Equal Than 100");
            this.dbl_ovl_posi.Focus();
            }
        }

        private void tarhdstm_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_tarhdstm);
        }

        private void tarht_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_tarht);
        }

        private void tarwt_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_tarwt);
        }

        private void vishook_col_Leave(object sender, System.EventArgs e)
        {
        this.checkZeroToLeave(this.dbl_vishook_col);
        }

        /// <summary>
        /// Each click creates a fresh ColumnStirrups form and opens it. No value from this dialog
        /// is handed to it.
        /// </summary>
        private void btn_more_sett_Click(object sender, System.EventArgs e)
        {
        ColumnStirrups stirrupsForm = new ColumnStirrups();
        stirrupsForm.Open();
        }

        /// <summary>
        /// The comparison is exact and case-sensitive against the entry text supplied by
        /// Assistant.CodeNames. Changing that text on either side hides the fire group for every
        /// code.
        /// </summary>
        private void cmb_tog_code_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        if (this.cmb_tog_code.Text == "Subject 9 (Iranian Construction National Code)")
            this.fire.Visible = true;
        else
            this.fire.Visible = false;
        }

        private void help_Click(object sender, System.EventArgs e)
        {
        }

        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
        // components stays null from the constructor, and InitializeComponent never assigns it, so
        // only base.Dispose does work here.
        if (disposing && (this.components != null))
            {
            this.components.Dispose();
            }
        base.Dispose(disposing);
        }

        #endregion
        #region Designer

        /// <summary>
        /// Creates every control, nests them in group boxes inside five tab pages while layout is
        /// suspended, and wires the Leave, CheckedChanged, SelectedIndexChanged and Click handlers.
        /// It then resumes layout. The "Code - Ductility" page is added first, so it is the page
        /// shown at SelectedIndex 0. rdo_duclow is created disabled, so the user can pick only High
        /// or Intermediate ductility.
        /// </summary>
        private void InitializeComponent()
        {
        this.tabControl1 = new TabControl();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.groupBox2 = new GroupBox();
        this.rdo_duchi = new RadioButton();
        this.rdo_ducint = new RadioButton();
        this.rdo_duclow = new RadioButton();
        this.groupBox1 = new GroupBox();
        this.fire = new GroupBox();
        this.cmb_fire_resist = new ComboBox();
        this.label7 = new Label();
        this.cmb_tog_code = new ComboBox();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.groupBox6 = new GroupBox();
        this.pictureBox1 = new PictureBox();
        this.groupBox5 = new GroupBox();
        this.cmb_colverscale = new ComboBox();
        this.cmb_colhorscale = new ComboBox();
        this.Label30 = new Label();
        this.Label29 = new Label();
        this.Label6 = new Label();
        this.Label5 = new Label();
        this.groupBox4 = new GroupBox();
        this.dbl_col_clear_cover = new DoubleBox();
        this.col_cl_cov_text = new Label();
        this.rdo_column_cover_mode1 = new RadioButton();
        this.rdo_column_cover_mode0 = new RadioButton();
        this.groupBox3 = new GroupBox();
        this.Label4 = new Label();
        this.Label3 = new Label();
        this.Label2 = new Label();
        this.Label1 = new Label();
        this.dbl_offset_model_draft = new DoubleBox();
        this.dbl_fondh = new DoubleBox();
        this.dbl_tarwt = new DoubleBox();
        this.dbl_tarht = new DoubleBox();
        this.tabPage3 = new System.Windows.Forms.TabPage();
        this.groupBox9 = new GroupBox();
        this.pictureBox2 = new PictureBox();
        this.groupBox8 = new GroupBox();
        this.dbl_vishook_col = new DoubleBox();
        this.dbl_tarhdstm = new DoubleBox();
        this.Label14 = new Label();
        this.Label13 = new Label();
        this.groupBox7 = new GroupBox();
        this.Label12 = new Label();
        this.dbl_kam_hei = new DoubleBox();
        this.dbl_kam_ang = new DoubleBox();
        this.Label11 = new Label();
        this.Label10 = new Label();
        this.chk_ovl_dim = new CheckBox();
        this.dbl_ovl_posi = new DoubleBox();
        this.dbl_bararer = new DoubleBox();
        this.Label9 = new Label();
        this.Label8 = new Label();
        this.tabPage4 = new System.Windows.Forms.TabPage();
        this.Shape = new GroupBox();
        this.pictureBox3 = new PictureBox();
        this.btn_more_sett = new Button();
        this.groupBox12 = new GroupBox();
        this.rdo_stirr_text_formt2 = new RadioButton();
        this.rdo_stirr_text_formt1 = new RadioButton();
        this.groupBox11 = new GroupBox();
        this.dbl_l0_posi = new DoubleBox();
        this.Label27 = new Label();
        this.chk_fill_by_kham = new CheckBox();
        this.chk_l0_dim = new CheckBox();
        this.groupBox10 = new GroupBox();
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
        this.Label19 = new Label();
        this.int_kham_round_off = new DoubleBox();
        this.Label18 = new Label();
        this.Label16 = new Label();
        this.rdo_constant_kham1 = new RadioButton();
        this.chk_khamsize = new CheckedListBox();
        this.Label15 = new Label();
        this.tabPage5 = new System.Windows.Forms.TabPage();
        this.groupBox14 = new GroupBox();
        this.chk_axe_col_size = new CheckBox();
        this.Label28 = new Label();
        this.dbl_col_size = new DoubleBox();
        this.rdo_inccol2 = new RadioButton();
        this.rdo_inccol1 = new RadioButton();
        this.cancel = new ButtonCancel();
        this.close = new ButtonOK();
        this.help = new Button();
        this.Label50 = new Label();
        this.tabControl1.SuspendLayout();
        this.tabPage2.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.fire.SuspendLayout();
        this.tabPage1.SuspendLayout();
        this.groupBox6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        this.groupBox5.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.tabPage3.SuspendLayout();
        this.groupBox9.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        this.groupBox8.SuspendLayout();
        this.groupBox7.SuspendLayout();
        this.tabPage4.SuspendLayout();
        this.Shape.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
        this.groupBox12.SuspendLayout();
        this.groupBox11.SuspendLayout();
        this.groupBox10.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tabPage5.SuspendLayout();
        this.groupBox14.SuspendLayout();
        this.SuspendLayout();
        // 
        // tabControl1
        // 
        this.tabControl1.Controls.Add(this.tabPage2);
        this.tabControl1.Controls.Add(this.tabPage1);
        this.tabControl1.Controls.Add(this.tabPage3);
        this.tabControl1.Controls.Add(this.tabPage4);
        this.tabControl1.Controls.Add(this.tabPage5);
        this.tabControl1.Location = new System.Drawing.Point(12, 12);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(511, 436);
        this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this.tabControl1.TabIndex = 0;
        // 
        // tabPage2
        // 
        this.tabPage2.Controls.Add(this.groupBox2);
        this.tabPage2.Controls.Add(this.groupBox1);
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(503, 410);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "Code - Ductility";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.rdo_duchi);
        this.groupBox2.Controls.Add(this.rdo_ducint);
        this.groupBox2.Controls.Add(this.rdo_duclow);
        this.groupBox2.Location = new System.Drawing.Point(351, 6);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(146, 126);
        this.groupBox2.TabIndex = 1;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Ductility";
        // 
        // rdo_duchi
        // 
        this.rdo_duchi.AllowNull = true;
        this.rdo_duchi.AutoSize = true;
        this.rdo_duchi.Location = new System.Drawing.Point(21, 78);
        this.rdo_duchi.Name = "rdo_duchi";
        this.rdo_duchi.Size = new System.Drawing.Size(47, 17);
        this.rdo_duchi.TabIndex = 2;
        this.rdo_duchi.TabStop = true;
        this.rdo_duchi.Text = "High";
        this.rdo_duchi.UseVisualStyleBackColor = true;
        this.rdo_duchi.CheckedChanged += new System.EventHandler(this.duchi_CheckedChanged);
        // 
        // rdo_ducint
        // 
        this.rdo_ducint.AllowNull = true;
        this.rdo_ducint.AutoSize = true;
        this.rdo_ducint.Location = new System.Drawing.Point(21, 51);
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
        this.rdo_duclow.Location = new System.Drawing.Point(21, 24);
        this.rdo_duclow.Name = "rdo_duclow";
        this.rdo_duclow.Size = new System.Drawing.Size(45, 17);
        this.rdo_duclow.TabIndex = 0;
        this.rdo_duclow.TabStop = true;
        this.rdo_duclow.Text = "Low";
        this.rdo_duclow.UseVisualStyleBackColor = true;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.fire);
        this.groupBox1.Controls.Add(this.cmb_tog_code);
        this.groupBox1.Location = new System.Drawing.Point(6, 6);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(339, 126);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Code";
        // 
        // fire
        // 
        this.fire.Controls.Add(this.cmb_fire_resist);
        this.fire.Controls.Add(this.label7);
        this.fire.Location = new System.Drawing.Point(6, 46);
        this.fire.Name = "fire";
        this.fire.Size = new System.Drawing.Size(322, 70);
        this.fire.TabIndex = 3;
        this.fire.TabStop = false;
        this.fire.Text = "Design Provisions Against Fire (Chapter 9)";
        // 
        // cmb_fire_resist
        // 
        this.cmb_fire_resist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_fire_resist.FormattingEnabled = true;
        this.cmb_fire_resist.Label = "Time to Resist Fire";
        this.cmb_fire_resist.Location = new System.Drawing.Point(258, 35);
        this.cmb_fire_resist.Name = "cmb_fire_resist";
        this.cmb_fire_resist.Size = new System.Drawing.Size(51, 21);
        this.cmb_fire_resist.TabIndex = 1;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.Location = new System.Drawing.Point(42, 38);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(122, 13);
        this.label7.Text = "Time to Resist Fire (min):";
        // 
        // cmb_tog_code
        // 
        this.cmb_tog_code.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_tog_code.FormattingEnabled = true;
        this.cmb_tog_code.Location = new System.Drawing.Point(6, 19);
        this.cmb_tog_code.Name = "cmb_tog_code";
        this.cmb_tog_code.Size = new System.Drawing.Size(322, 21);
        this.cmb_tog_code.TabIndex = 2;
        this.cmb_tog_code.SelectedIndexChanged += new System.EventHandler(this.cmb_tog_code_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        this.tabPage1.Controls.Add(this.groupBox6);
        this.tabPage1.Controls.Add(this.groupBox5);
        this.tabPage1.Controls.Add(this.groupBox4);
        this.tabPage1.Controls.Add(this.groupBox3);
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(503, 410);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "Lengths & Scales";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.pictureBox1);
        this.groupBox6.Location = new System.Drawing.Point(322, 6);
        this.groupBox6.Name = "groupBox6";
        this.groupBox6.Size = new System.Drawing.Size(175, 399);
        this.groupBox6.TabIndex = 2;
        this.groupBox6.TabStop = false;
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = global::NorreLia.UserInterface.Resource.Length;
        this.pictureBox1.Location = new System.Drawing.Point(7, 15);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(161, 369);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox1.TabIndex = 1;
        this.pictureBox1.TabStop = false;
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.cmb_colverscale);
        this.groupBox5.Controls.Add(this.cmb_colhorscale);
        this.groupBox5.Controls.Add(this.Label30);
        this.groupBox5.Controls.Add(this.Label29);
        this.groupBox5.Controls.Add(this.Label6);
        this.groupBox5.Controls.Add(this.Label5);
        this.groupBox5.Location = new System.Drawing.Point(6, 175);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new System.Drawing.Size(310, 100);
        this.groupBox5.TabIndex = 1;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "Scales";
        // 
        // cmb_colverscale
        // 
        this.cmb_colverscale.FormattingEnabled = true;
        this.cmb_colverscale.Label = "vertical scale";
        this.cmb_colverscale.Location = new System.Drawing.Point(254, 46);
        this.cmb_colverscale.Name = "cmb_colverscale";
        this.cmb_colverscale.Size = new System.Drawing.Size(50, 21);
        this.cmb_colverscale.TabIndex = 20;
        // 
        // cmb_colhorscale
        // 
        this.cmb_colhorscale.FormattingEnabled = true;
        this.cmb_colhorscale.Label = "horizontal scale";
        this.cmb_colhorscale.Location = new System.Drawing.Point(254, 19);
        this.cmb_colhorscale.Name = "cmb_colhorscale";
        this.cmb_colhorscale.Size = new System.Drawing.Size(50, 21);
        this.cmb_colhorscale.TabIndex = 19;
        // 
        // Label30
        // 
        this.Label30.AutoSize = true;
        this.Label30.Location = new System.Drawing.Point(229, 49);
        this.Label30.Name = "Label30";
        this.Label30.Size = new System.Drawing.Size(19, 13);
        this.Label30.Text = "1 :";
        // 
        // Label29
        // 
        this.Label29.AutoSize = true;
        this.Label29.Location = new System.Drawing.Point(229, 22);
        this.Label29.Name = "Label29";
        this.Label29.Size = new System.Drawing.Size(19, 13);
        this.Label29.Text = "1 :";
        // 
        // Label6
        // 
        this.Label6.AutoSize = true;
        this.Label6.Location = new System.Drawing.Point(6, 49);
        this.Label6.Name = "Label6";
        this.Label6.Size = new System.Drawing.Size(72, 13);
        this.Label6.Text = "Vertical Scale";
        // 
        // Label5
        // 
        this.Label5.AutoSize = true;
        this.Label5.Location = new System.Drawing.Point(6, 22);
        this.Label5.Name = "Label5";
        this.Label5.Size = new System.Drawing.Size(84, 13);
        this.Label5.Text = "Horizontal Scale";
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.dbl_col_clear_cover);
        this.groupBox4.Controls.Add(this.col_cl_cov_text);
        this.groupBox4.Controls.Add(this.rdo_column_cover_mode1);
        this.groupBox4.Controls.Add(this.rdo_column_cover_mode0);
        this.groupBox4.Location = new System.Drawing.Point(6, 281);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(310, 123);
        this.groupBox4.TabIndex = 1;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "Cover";
        // 
        // dbl_col_clear_cover
        // 
        this.dbl_col_clear_cover.AllowNegative = false;
        this.dbl_col_clear_cover.Location = new System.Drawing.Point(254, 64);
        this.dbl_col_clear_cover.Name = "dbl_col_clear_cover";
        this.dbl_col_clear_cover.Size = new System.Drawing.Size(50, 20);
        this.dbl_col_clear_cover.TabIndex = 3;
        this.dbl_col_clear_cover.Leave += new System.EventHandler(this.col_clear_cover_Leave);
        // 
        // col_cl_cov_text
        // 
        this.col_cl_cov_text.AutoSize = true;
        this.col_cl_cov_text.Location = new System.Drawing.Point(55, 67);
        this.col_cl_cov_text.Name = "col_cl_cov_text";
        this.col_cl_cov_text.Size = new System.Drawing.Size(85, 13);
        this.col_cl_cov_text.Text = "Clear Cover (cm)";
        // 
        // rdo_column_cover_mode1
        // 
        this.rdo_column_cover_mode1.AllowNull = true;
        this.rdo_column_cover_mode1.AutoSize = true;
        this.rdo_column_cover_mode1.Location = new System.Drawing.Point(9, 43);
        this.rdo_column_cover_mode1.Name = "rdo_column_cover_mode1";
        this.rdo_column_cover_mode1.Size = new System.Drawing.Size(60, 17);
        this.rdo_column_cover_mode1.TabIndex = 1;
        this.rdo_column_cover_mode1.TabStop = true;
        this.rdo_column_cover_mode1.Text = "Custom";
        this.rdo_column_cover_mode1.UseVisualStyleBackColor = true;
        this.rdo_column_cover_mode1.CheckedChanged += new System.EventHandler(this.column_cover_mode1_CheckedChanged);
        // 
        // rdo_column_cover_mode0
        // 
        this.rdo_column_cover_mode0.AllowNull = true;
        this.rdo_column_cover_mode0.AutoSize = true;
        this.rdo_column_cover_mode0.Location = new System.Drawing.Point(9, 20);
        this.rdo_column_cover_mode0.Name = "rdo_column_cover_mode0";
        this.rdo_column_cover_mode0.Size = new System.Drawing.Size(175, 17);
        this.rdo_column_cover_mode0.TabIndex = 0;
        this.rdo_column_cover_mode0.TabStop = true;
        this.rdo_column_cover_mode0.Text = "Use Source Program Definitions";
        this.rdo_column_cover_mode0.UseVisualStyleBackColor = true;
        this.rdo_column_cover_mode0.CheckedChanged += new System.EventHandler(this.column_cover_mode0_CheckedChanged);
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.Label4);
        this.groupBox3.Controls.Add(this.Label3);
        this.groupBox3.Controls.Add(this.Label2);
        this.groupBox3.Controls.Add(this.Label1);
        this.groupBox3.Controls.Add(this.dbl_offset_model_draft);
        this.groupBox3.Controls.Add(this.dbl_fondh);
        this.groupBox3.Controls.Add(this.dbl_tarwt);
        this.groupBox3.Controls.Add(this.dbl_tarht);
        this.groupBox3.Location = new System.Drawing.Point(6, 6);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(310, 163);
        this.groupBox3.TabIndex = 0;
        this.groupBox3.TabStop = false;
        // 
        // Label4
        // 
        this.Label4.AutoSize = true;
        this.Label4.Location = new System.Drawing.Point(6, 48);
        this.Label4.Name = "Label4";
        this.Label4.Size = new System.Drawing.Size(96, 13);
        this.Label4.Text = "Column Width (cm)";
        // 
        // Label3
        // 
        this.Label3.AutoSize = true;
        this.Label3.Location = new System.Drawing.Point(6, 100);
        this.Label3.Name = "Label3";
        this.Label3.Size = new System.Drawing.Size(114, 13);
        this.Label3.Text = "Story Level Offset (cm)";
        // 
        // Label2
        // 
        this.Label2.AutoSize = true;
        this.Label2.Location = new System.Drawing.Point(6, 74);
        this.Label2.Name = "Label2";
        this.Label2.Size = new System.Drawing.Size(117, 13);
        this.Label2.Text = "Foundation Height (cm)";
        // 
        // Label1
        // 
        this.Label1.AutoSize = true;
        this.Label1.Location = new System.Drawing.Point(6, 22);
        this.Label1.Name = "Label1";
        this.Label1.Size = new System.Drawing.Size(91, 13);
        this.Label1.Text = "Beam Height (cm)";
        // 
        // dbl_offset_model_draft
        // 
        this.dbl_offset_model_draft.AllowZero = true;
        this.dbl_offset_model_draft.Location = new System.Drawing.Point(254, 97);
        this.dbl_offset_model_draft.Name = "dbl_offset_model_draft";
        this.dbl_offset_model_draft.Size = new System.Drawing.Size(50, 20);
        this.dbl_offset_model_draft.TabIndex = 3;
        // 
        // dbl_fondh
        // 
        this.dbl_fondh.AllowNegative = false;
        this.dbl_fondh.Location = new System.Drawing.Point(254, 71);
        this.dbl_fondh.Name = "dbl_fondh";
        this.dbl_fondh.Size = new System.Drawing.Size(50, 20);
        this.dbl_fondh.TabIndex = 2;
        this.dbl_fondh.Leave += new System.EventHandler(this.fondh_Leave);
        // 
        // dbl_tarwt
        // 
        this.dbl_tarwt.AllowNegative = false;
        this.dbl_tarwt.Location = new System.Drawing.Point(254, 45);
        this.dbl_tarwt.Name = "dbl_tarwt";
        this.dbl_tarwt.Size = new System.Drawing.Size(50, 20);
        this.dbl_tarwt.TabIndex = 1;
        this.dbl_tarwt.Leave += new System.EventHandler(this.tarwt_Leave);
        // 
        // dbl_tarht
        // 
        this.dbl_tarht.AllowNegative = false;
        this.dbl_tarht.Location = new System.Drawing.Point(254, 19);
        this.dbl_tarht.Name = "dbl_tarht";
        this.dbl_tarht.Size = new System.Drawing.Size(50, 20);
        this.dbl_tarht.TabIndex = 0;
        this.dbl_tarht.Leave += new System.EventHandler(this.tarht_Leave);
        // 
        // tabPage3
        // 
        this.tabPage3.Controls.Add(this.groupBox9);
        this.tabPage3.Controls.Add(this.groupBox8);
        this.tabPage3.Controls.Add(this.groupBox7);
        this.tabPage3.Location = new System.Drawing.Point(4, 22);
        this.tabPage3.Name = "tabPage3";
        this.tabPage3.Size = new System.Drawing.Size(503, 410);
        this.tabPage3.TabIndex = 2;
        this.tabPage3.Text = "Bars Drafting";
        this.tabPage3.UseVisualStyleBackColor = true;
        // 
        // groupBox9
        // 
        this.groupBox9.Controls.Add(this.pictureBox2);
        this.groupBox9.Location = new System.Drawing.Point(322, 6);
        this.groupBox9.Name = "groupBox9";
        this.groupBox9.Size = new System.Drawing.Size(175, 399);
        this.groupBox9.TabIndex = 3;
        this.groupBox9.TabStop = false;
        // 
        // pictureBox2
        // 
        this.pictureBox2.Image = global::NorreLia.UserInterface.Resource.Bars1;
        this.pictureBox2.Location = new System.Drawing.Point(7, 15);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new System.Drawing.Size(161, 368);
        this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox2.TabIndex = 2;
        this.pictureBox2.TabStop = false;
        // 
        // groupBox8
        // 
        this.groupBox8.Controls.Add(this.dbl_vishook_col);
        this.groupBox8.Controls.Add(this.dbl_tarhdstm);
        this.groupBox8.Controls.Add(this.Label14);
        this.groupBox8.Controls.Add(this.Label13);
        this.groupBox8.Location = new System.Drawing.Point(6, 196);
        this.groupBox8.Name = "groupBox8";
        this.groupBox8.Size = new System.Drawing.Size(310, 80);
        this.groupBox8.TabIndex = 1;
        this.groupBox8.TabStop = false;
        // 
        // dbl_vishook_col
        // 
        this.dbl_vishook_col.AllowNegative = false;
        this.dbl_vishook_col.Location = new System.Drawing.Point(254, 45);
        this.dbl_vishook_col.Name = "dbl_vishook_col";
        this.dbl_vishook_col.Size = new System.Drawing.Size(50, 20);
        this.dbl_vishook_col.TabIndex = 5;
        this.dbl_vishook_col.Leave += new System.EventHandler(this.vishook_col_Leave);
        // 
        // dbl_tarhdstm
        // 
        this.dbl_tarhdstm.AllowNegative = false;
        this.dbl_tarhdstm.Location = new System.Drawing.Point(254, 19);
        this.dbl_tarhdstm.Name = "dbl_tarhdstm";
        this.dbl_tarhdstm.Size = new System.Drawing.Size(50, 20);
        this.dbl_tarhdstm.TabIndex = 4;
        this.dbl_tarhdstm.Leave += new System.EventHandler(this.tarhdstm_Leave);
        // 
        // Label14
        // 
        this.Label14.AutoSize = true;
        this.Label14.Location = new System.Drawing.Point(6, 48);
        this.Label14.Name = "Label14";
        this.Label14.Size = new System.Drawing.Size(96, 13);
        this.Label14.Text = "Visual Hook length";
        // 
        // Label13
        // 
        this.Label13.AutoSize = true;
        this.Label13.Location = new System.Drawing.Point(6, 22);
        this.Label13.Name = "Label13";
        this.Label13.Size = new System.Drawing.Size(66, 13);
        this.Label13.Text = "Visual Cover";
        // 
        // groupBox7
        // 
        this.groupBox7.Controls.Add(this.Label12);
        this.groupBox7.Controls.Add(this.dbl_kam_hei);
        this.groupBox7.Controls.Add(this.dbl_kam_ang);
        this.groupBox7.Controls.Add(this.Label11);
        this.groupBox7.Controls.Add(this.Label10);
        this.groupBox7.Controls.Add(this.chk_ovl_dim);
        this.groupBox7.Controls.Add(this.dbl_ovl_posi);
        this.groupBox7.Controls.Add(this.dbl_bararer);
        this.groupBox7.Controls.Add(this.Label9);
        this.groupBox7.Controls.Add(this.Label8);
        this.groupBox7.Location = new System.Drawing.Point(6, 6);
        this.groupBox7.Name = "groupBox7";
        this.groupBox7.Size = new System.Drawing.Size(310, 184);
        this.groupBox7.TabIndex = 0;
        this.groupBox7.TabStop = false;
        // 
        // Label12
        // 
        this.Label12.AutoSize = true;
        this.Label12.Location = new System.Drawing.Point(6, 132);
        this.Label12.Name = "Label12";
        this.Label12.Size = new System.Drawing.Size(122, 13);
        this.Label12.Text = "Overlap Leg Height (cm)";
        // 
        // dbl_kam_hei
        // 
        this.dbl_kam_hei.AllowNegative = false;
        this.dbl_kam_hei.Location = new System.Drawing.Point(254, 129);
        this.dbl_kam_hei.Name = "dbl_kam_hei";
        this.dbl_kam_hei.Size = new System.Drawing.Size(50, 20);
        this.dbl_kam_hei.TabIndex = 9;
        this.dbl_kam_hei.Leave += new System.EventHandler(this.kam_hei_Leave);
        // 
        // dbl_kam_ang
        // 
        this.dbl_kam_ang.AllowNegative = false;
        this.dbl_kam_ang.Location = new System.Drawing.Point(254, 103);
        this.dbl_kam_ang.Name = "dbl_kam_ang";
        this.dbl_kam_ang.Size = new System.Drawing.Size(50, 20);
        this.dbl_kam_ang.TabIndex = 8;
        this.dbl_kam_ang.Leave += new System.EventHandler(this.kam_ang_Leave);
        // 
        // Label11
        // 
        this.Label11.AutoSize = true;
        this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Label11.Location = new System.Drawing.Point(224, 106);
        this.Label11.Name = "Label11";
        this.Label11.Size = new System.Drawing.Size(24, 13);
        this.Label11.Text = "1 /";
        // 
        // Label10
        // 
        this.Label10.AutoSize = true;
        this.Label10.Location = new System.Drawing.Point(6, 106);
        this.Label10.Name = "Label10";
        this.Label10.Size = new System.Drawing.Size(95, 13);
        this.Label10.Text = "Overlap Leg Angel";
        // 
        // chk_ovl_dim
        // 
        this.chk_ovl_dim.AllowNull = true;
        this.chk_ovl_dim.AutoSize = true;
        this.chk_ovl_dim.Location = new System.Drawing.Point(9, 75);
        this.chk_ovl_dim.Name = "chk_ovl_dim";
        this.chk_ovl_dim.Size = new System.Drawing.Size(143, 17);
        this.chk_ovl_dim.TabIndex = 5;
        this.chk_ovl_dim.Text = "Draw Overlap Dimension";
        this.chk_ovl_dim.UseVisualStyleBackColor = true;
        // 
        // dbl_ovl_posi
        // 
        this.dbl_ovl_posi.AllowNegative = false;
        this.dbl_ovl_posi.AllowZero = true;
        this.dbl_ovl_posi.Location = new System.Drawing.Point(254, 45);
        this.dbl_ovl_posi.Name = "dbl_ovl_posi";
        this.dbl_ovl_posi.Size = new System.Drawing.Size(50, 20);
        this.dbl_ovl_posi.TabIndex = 4;
        this.dbl_ovl_posi.Leave += new System.EventHandler(this.ovl_posi_Leave);
        // 
        // dbl_bararer
        // 
        this.dbl_bararer.AllowNegative = false;
        this.dbl_bararer.AllowZero = true;
        this.dbl_bararer.Location = new System.Drawing.Point(254, 19);
        this.dbl_bararer.Name = "dbl_bararer";
        this.dbl_bararer.Size = new System.Drawing.Size(50, 20);
        this.dbl_bararer.TabIndex = 3;
        // 
        // Label9
        // 
        this.Label9.AutoSize = true;
        this.Label9.Location = new System.Drawing.Point(6, 48);
        this.Label9.Name = "Label9";
        this.Label9.Size = new System.Drawing.Size(101, 13);
        this.Label9.Text = "Overlap Position (%)";
        // 
        // Label8
        // 
        this.Label8.AutoSize = true;
        this.Label8.Location = new System.Drawing.Point(6, 22);
        this.Label8.Name = "Label8";
        this.Label8.Size = new System.Drawing.Size(102, 13);
        this.Label8.Text = "Bar Area Error (cm2)";
        // 
        // tabPage4
        // 
        this.tabPage4.Controls.Add(this.Shape);
        this.tabPage4.Controls.Add(this.btn_more_sett);
        this.tabPage4.Controls.Add(this.groupBox12);
        this.tabPage4.Controls.Add(this.groupBox11);
        this.tabPage4.Controls.Add(this.groupBox10);
        this.tabPage4.Location = new System.Drawing.Point(4, 22);
        this.tabPage4.Name = "tabPage4";
        this.tabPage4.Size = new System.Drawing.Size(503, 410);
        this.tabPage4.TabIndex = 3;
        this.tabPage4.Text = "Stirrups";
        this.tabPage4.UseVisualStyleBackColor = true;
        // 
        // Shape
        // 
        this.Shape.Controls.Add(this.pictureBox3);
        this.Shape.Location = new System.Drawing.Point(322, 6);
        this.Shape.Name = "Shape";
        this.Shape.Size = new System.Drawing.Size(175, 401);
        this.Shape.TabIndex = 4;
        this.Shape.TabStop = false;
        // 
        // pictureBox3
        // 
        this.pictureBox3.Image = global::NorreLia.UserInterface.Resource.ColStirrup;
        this.pictureBox3.Location = new System.Drawing.Point(7, 15);
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.Size = new System.Drawing.Size(160, 368);
        this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pictureBox3.TabIndex = 3;
        this.pictureBox3.TabStop = false;
        // 
        // btn_more_sett
        // 
        this.btn_more_sett.Location = new System.Drawing.Point(6, 384);
        this.btn_more_sett.Name = "btn_more_sett";
        this.btn_more_sett.Size = new System.Drawing.Size(97, 23);
        this.btn_more_sett.TabIndex = 3;
        this.btn_more_sett.Text = "Stirrups Setting";
        this.btn_more_sett.UseVisualStyleBackColor = true;
        this.btn_more_sett.Click += new System.EventHandler(this.btn_more_sett_Click);
        // 
        // groupBox12
        // 
        this.groupBox12.Controls.Add(this.rdo_stirr_text_formt2);
        this.groupBox12.Controls.Add(this.rdo_stirr_text_formt1);
        this.groupBox12.Location = new System.Drawing.Point(212, 292);
        this.groupBox12.Name = "groupBox12";
        this.groupBox12.Size = new System.Drawing.Size(104, 86);
        this.groupBox12.TabIndex = 2;
        this.groupBox12.TabStop = false;
        this.groupBox12.Text = "Text Format";
        // 
        // rdo_stirr_text_formt2
        // 
        this.rdo_stirr_text_formt2.AllowNull = true;
        this.rdo_stirr_text_formt2.AutoSize = true;
        this.rdo_stirr_text_formt2.Font = new System.Drawing.Font("Arial", 8.25F);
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
        this.groupBox11.Controls.Add(this.chk_l0_dim);
        this.groupBox11.Location = new System.Drawing.Point(6, 292);
        this.groupBox11.Name = "groupBox11";
        this.groupBox11.Size = new System.Drawing.Size(200, 86);
        this.groupBox11.TabIndex = 1;
        this.groupBox11.TabStop = false;
        // 
        // dbl_l0_posi
        // 
        this.dbl_l0_posi.AllowNegative = false;
        this.dbl_l0_posi.AllowZero = true;
        this.dbl_l0_posi.Location = new System.Drawing.Point(149, 59);
        this.dbl_l0_posi.Name = "dbl_l0_posi";
        this.dbl_l0_posi.Size = new System.Drawing.Size(44, 20);
        this.dbl_l0_posi.TabIndex = 3;
        // 
        // Label27
        // 
        this.Label27.AutoSize = true;
        this.Label27.Location = new System.Drawing.Point(6, 62);
        this.Label27.Name = "Label27";
        this.Label27.Size = new System.Drawing.Size(127, 13);
        this.Label27.Text = "First Stirrup Distance (cm)";
        // 
        // chk_fill_by_kham
        // 
        this.chk_fill_by_kham.AllowNull = true;
        this.chk_fill_by_kham.AutoSize = true;
        this.chk_fill_by_kham.Location = new System.Drawing.Point(6, 42);
        this.chk_fill_by_kham.Name = "chk_fill_by_kham";
        this.chk_fill_by_kham.Size = new System.Drawing.Size(145, 17);
        this.chk_fill_by_kham.TabIndex = 1;
        this.chk_fill_by_kham.Text = "Show Stirrups Completely";
        this.chk_fill_by_kham.UseVisualStyleBackColor = true;
        // 
        // chk_l0_dim
        // 
        this.chk_l0_dim.AllowNull = true;
        this.chk_l0_dim.AutoSize = true;
        this.chk_l0_dim.Location = new System.Drawing.Point(6, 19);
        this.chk_l0_dim.Name = "chk_l0_dim";
        this.chk_l0_dim.Size = new System.Drawing.Size(136, 17);
        this.chk_l0_dim.TabIndex = 0;
        this.chk_l0_dim.Text = "Draw Stirrup Dimension";
        this.chk_l0_dim.UseVisualStyleBackColor = true;
        // 
        // groupBox10
        // 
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
        this.groupBox10.Controls.Add(this.Label19);
        this.groupBox10.Controls.Add(this.int_kham_round_off);
        this.groupBox10.Controls.Add(this.Label18);
        this.groupBox10.Controls.Add(this.Label16);
        this.groupBox10.Controls.Add(this.rdo_constant_kham1);
        this.groupBox10.Controls.Add(this.chk_khamsize);
        this.groupBox10.Controls.Add(this.Label15);
        this.groupBox10.Location = new System.Drawing.Point(6, 6);
        this.groupBox10.Name = "groupBox10";
        this.groupBox10.Size = new System.Drawing.Size(310, 285);
        this.groupBox10.TabIndex = 0;
        this.groupBox10.TabStop = false;
        // 
        // dbl_mini_s_dist_col
        // 
        this.dbl_mini_s_dist_col.AllowNegative = false;
        this.dbl_mini_s_dist_col.Location = new System.Drawing.Point(162, 105);
        this.dbl_mini_s_dist_col.Name = "dbl_mini_s_dist_col";
        this.dbl_mini_s_dist_col.Size = new System.Drawing.Size(50, 20);
        this.dbl_mini_s_dist_col.TabIndex = 66;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.rdo_cond_at_col);
        this.panel1.Controls.Add(this.rdo_cond_at2_col);
        this.panel1.Location = new System.Drawing.Point(41, 57);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(107, 40);
        this.panel1.TabIndex = 54;
        // 
        // rdo_cond_at_col
        // 
        this.rdo_cond_at_col.AllowNull = true;
        this.rdo_cond_at_col.AutoSize = true;
        this.rdo_cond_at_col.Location = new System.Drawing.Point(5, 3);
        this.rdo_cond_at_col.Name = "rdo_cond_at_col";
        this.rdo_cond_at_col.Size = new System.Drawing.Size(101, 17);
        this.rdo_cond_at_col.TabIndex = 3;
        this.rdo_cond_at_col.TabStop = true;
        this.rdo_cond_at_col.Text = "By Bar Distance";
        this.rdo_cond_at_col.UseVisualStyleBackColor = true;
        // 
        // rdo_cond_at2_col
        // 
        this.rdo_cond_at2_col.AllowNull = true;
        this.rdo_cond_at2_col.AutoSize = true;
        this.rdo_cond_at2_col.Location = new System.Drawing.Point(5, 20);
        this.rdo_cond_at2_col.Name = "rdo_cond_at2_col";
        this.rdo_cond_at2_col.Size = new System.Drawing.Size(79, 17);
        this.rdo_cond_at2_col.TabIndex = 4;
        this.rdo_cond_at2_col.TabStop = true;
        this.rdo_cond_at2_col.Text = "By Bar Size";
        this.rdo_cond_at2_col.UseVisualStyleBackColor = true;
        // 
        // chk_applyd4
        // 
        this.chk_applyd4.AllowNull = true;
        this.chk_applyd4.AutoSize = true;
        this.chk_applyd4.Location = new System.Drawing.Point(8, 263);
        this.chk_applyd4.Name = "chk_applyd4";
        this.chk_applyd4.Size = new System.Drawing.Size(166, 17);
        this.chk_applyd4.TabIndex = 41;
        this.chk_applyd4.Text = "Apply D/4 Maximum Distance";
        this.chk_applyd4.UseVisualStyleBackColor = true;
        // 
        // dbl_min_l0
        // 
        this.dbl_min_l0.AllowNegative = false;
        this.dbl_min_l0.Location = new System.Drawing.Point(134, 238);
        this.dbl_min_l0.Name = "dbl_min_l0";
        this.dbl_min_l0.Size = new System.Drawing.Size(50, 20);
        this.dbl_min_l0.TabIndex = 40;
        this.dbl_min_l0.Leave += new System.EventHandler(this.min_l0_Leave);
        // 
        // Label26
        // 
        this.Label26.AutoSize = true;
        this.Label26.Location = new System.Drawing.Point(29, 241);
        this.Label26.Name = "Label26";
        this.Label26.Size = new System.Drawing.Size(86, 13);
        this.Label26.Text = "Minimum L0 (cm)";
        // 
        // Label24
        // 
        this.Label24.AutoSize = true;
        this.Label24.Location = new System.Drawing.Point(283, 207);
        this.Label24.Name = "Label24";
        this.Label24.Size = new System.Drawing.Size(21, 13);
        this.Label24.Text = "cm";
        // 
        // dbl_kham_dist_mid
        // 
        this.dbl_kham_dist_mid.AllowNegative = false;
        this.dbl_kham_dist_mid.Label = "Custom Stirrup Middle Distance";
        this.dbl_kham_dist_mid.Location = new System.Drawing.Point(226, 204);
        this.dbl_kham_dist_mid.Name = "dbl_kham_dist_mid";
        this.dbl_kham_dist_mid.Size = new System.Drawing.Size(50, 20);
        this.dbl_kham_dist_mid.TabIndex = 35;
        this.dbl_kham_dist_mid.Leave += new System.EventHandler(this.kham_dist_mid_Leave);
        // 
        // Label25
        // 
        this.Label25.AutoSize = true;
        this.Label25.Location = new System.Drawing.Point(215, 187);
        this.Label25.Name = "Label25";
        this.Label25.Size = new System.Drawing.Size(83, 13);
        this.Label25.Text = "Middle Distance";
        // 
        // Label23
        // 
        this.Label23.AutoSize = true;
        this.Label23.Location = new System.Drawing.Point(191, 207);
        this.Label23.Name = "Label23";
        this.Label23.Size = new System.Drawing.Size(21, 13);
        this.Label23.Text = "cm";
        // 
        // Label22
        // 
        this.Label22.AutoSize = true;
        this.Label22.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Label22.Location = new System.Drawing.Point(104, 204);
        this.Label22.Name = "Label22";
        this.Label22.Size = new System.Drawing.Size(16, 15);
        this.Label22.Text = "@";
        // 
        // dbl_kham_dist
        // 
        this.dbl_kham_dist.AllowNegative = false;
        this.dbl_kham_dist.Label = "Custom Stirrup Distance";
        this.dbl_kham_dist.Location = new System.Drawing.Point(134, 204);
        this.dbl_kham_dist.Name = "dbl_kham_dist";
        this.dbl_kham_dist.Size = new System.Drawing.Size(50, 20);
        this.dbl_kham_dist.TabIndex = 30;
        this.dbl_kham_dist.Leave += new System.EventHandler(this.kham_dist_Leave);
        // 
        // cmb_kham_size
        // 
        this.cmb_kham_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmb_kham_size.FormattingEnabled = true;
        this.cmb_kham_size.Label = "Custom Stirrup Rebar Size";
        this.cmb_kham_size.Location = new System.Drawing.Point(41, 203);
        this.cmb_kham_size.Name = "cmb_kham_size";
        this.cmb_kham_size.Size = new System.Drawing.Size(50, 21);
        this.cmb_kham_size.TabIndex = 22;
        // 
        // Label21
        // 
        this.Label21.AutoSize = true;
        this.Label21.Location = new System.Drawing.Point(135, 187);
        this.Label21.Name = "Label21";
        this.Label21.Size = new System.Drawing.Size(49, 13);
        this.Label21.Text = "Distance";
        // 
        // Label20
        // 
        this.Label20.AutoSize = true;
        this.Label20.Location = new System.Drawing.Point(47, 187);
        this.Label20.Name = "Label20";
        this.Label20.Size = new System.Drawing.Size(36, 13);
        this.Label20.Text = "Rebar";
        // 
        // rdo_constant_kham
        // 
        this.rdo_constant_kham.AllowNull = true;
        this.rdo_constant_kham.AutoSize = true;
        this.rdo_constant_kham.Location = new System.Drawing.Point(6, 169);
        this.rdo_constant_kham.Name = "rdo_constant_kham";
        this.rdo_constant_kham.Size = new System.Drawing.Size(93, 17);
        this.rdo_constant_kham.TabIndex = 16;
        this.rdo_constant_kham.TabStop = true;
        this.rdo_constant_kham.Text = "Custom Stirrup";
        this.rdo_constant_kham.UseVisualStyleBackColor = true;
        // 
        // Label19
        // 
        this.Label19.AutoSize = true;
        this.Label19.Location = new System.Drawing.Point(21, 134);
        this.Label19.Name = "Label19";
        this.Label19.Size = new System.Drawing.Size(101, 13);
        this.Label19.Text = "Distance Round Off";
        // 
        // int_kham_round_off
        // 
        this.int_kham_round_off.AllowNegative = false;
        this.int_kham_round_off.Location = new System.Drawing.Point(162, 131);
        this.int_kham_round_off.Name = "int_kham_round_off";
        this.int_kham_round_off.Size = new System.Drawing.Size(50, 20);
        this.int_kham_round_off.TabIndex = 11;
        this.int_kham_round_off.Leave += new System.EventHandler(this.kham_round_off_Leave);
        // 
        // Label18
        // 
        this.Label18.AutoSize = true;
        this.Label18.Location = new System.Drawing.Point(21, 108);
        this.Label18.Name = "Label18";
        this.Label18.Size = new System.Drawing.Size(135, 13);
        this.Label18.Text = "Minimum Bar Distance (cm)";
        // 
        // Label16
        // 
        this.Label16.AutoSize = true;
        this.Label16.Location = new System.Drawing.Point(21, 41);
        this.Label16.Name = "Label16";
        this.Label16.Size = new System.Drawing.Size(128, 13);
        this.Label16.Text = "Stirrups Increasing Priority";
        // 
        // rdo_constant_kham1
        // 
        this.rdo_constant_kham1.AllowNull = true;
        this.rdo_constant_kham1.AutoSize = true;
        this.rdo_constant_kham1.Location = new System.Drawing.Point(6, 11);
        this.rdo_constant_kham1.Name = "rdo_constant_kham1";
        this.rdo_constant_kham1.Size = new System.Drawing.Size(158, 17);
        this.rdo_constant_kham1.TabIndex = 2;
        this.rdo_constant_kham1.TabStop = true;
        this.rdo_constant_kham1.Text = "Stirrup Ductility Requirement";
        this.rdo_constant_kham1.UseVisualStyleBackColor = true;
        // 
        // chk_khamsize
        // 
        this.chk_khamsize.FormattingEnabled = true;
        this.chk_khamsize.Label = "Stirrup Rebar Size";
        this.chk_khamsize.Location = new System.Drawing.Point(239, 27);
        this.chk_khamsize.Name = "chk_khamsize";
        this.chk_khamsize.Size = new System.Drawing.Size(64, 124);
        this.chk_khamsize.TabIndex = 1;
        // 
        // Label15
        // 
        this.Label15.AutoSize = true;
        this.Label15.Location = new System.Drawing.Point(242, 11);
        this.Label15.Name = "Label15";
        this.Label15.Size = new System.Drawing.Size(59, 13);
        this.Label15.Text = "Rebar Size";
        // 
        // tabPage5
        // 
        this.tabPage5.Controls.Add(this.groupBox14);
        this.tabPage5.Location = new System.Drawing.Point(4, 22);
        this.tabPage5.Name = "tabPage5";
        this.tabPage5.Size = new System.Drawing.Size(503, 410);
        this.tabPage5.TabIndex = 4;
        this.tabPage5.Text = "Types Plan";
        this.tabPage5.UseVisualStyleBackColor = true;
        // 
        // groupBox14
        // 
        this.groupBox14.Controls.Add(this.chk_axe_col_size);
        this.groupBox14.Controls.Add(this.Label28);
        this.groupBox14.Controls.Add(this.dbl_col_size);
        this.groupBox14.Controls.Add(this.rdo_inccol2);
        this.groupBox14.Controls.Add(this.rdo_inccol1);
        this.groupBox14.Location = new System.Drawing.Point(6, 6);
        this.groupBox14.Name = "groupBox14";
        this.groupBox14.Size = new System.Drawing.Size(491, 139);
        this.groupBox14.TabIndex = 0;
        this.groupBox14.TabStop = false;
        // 
        // chk_axe_col_size
        // 
        this.chk_axe_col_size.AllowNull = true;
        this.chk_axe_col_size.AutoSize = true;
        this.chk_axe_col_size.Location = new System.Drawing.Point(7, 94);
        this.chk_axe_col_size.Name = "chk_axe_col_size";
        this.chk_axe_col_size.Size = new System.Drawing.Size(151, 17);
        this.chk_axe_col_size.TabIndex = 4;
        this.chk_axe_col_size.Text = "Draw Columns Dimensions";
        this.chk_axe_col_size.UseVisualStyleBackColor = true;
        // 
        // Label28
        // 
        this.Label28.AutoSize = true;
        this.Label28.Location = new System.Drawing.Point(226, 46);
        this.Label28.Name = "Label28";
        this.Label28.Size = new System.Drawing.Size(21, 13);
        this.Label28.Text = "cm";
        // 
        // dbl_col_size
        // 
        this.dbl_col_size.AllowNegative = false;
        this.dbl_col_size.Location = new System.Drawing.Point(161, 41);
        this.dbl_col_size.Name = "dbl_col_size";
        this.dbl_col_size.Size = new System.Drawing.Size(59, 20);
        this.dbl_col_size.TabIndex = 2;
        this.dbl_col_size.Leave += new System.EventHandler(this.col_size_Leave);
        // 
        // rdo_inccol2
        // 
        this.rdo_inccol2.AllowNull = true;
        this.rdo_inccol2.AutoSize = true;
        this.rdo_inccol2.Location = new System.Drawing.Point(7, 44);
        this.rdo_inccol2.Name = "rdo_inccol2";
        this.rdo_inccol2.Size = new System.Drawing.Size(148, 17);
        this.rdo_inccol2.TabIndex = 1;
        this.rdo_inccol2.TabStop = true;
        this.rdo_inccol2.Text = "Columns with Custom Size";
        this.rdo_inccol2.UseVisualStyleBackColor = true;
        this.rdo_inccol2.CheckedChanged += new System.EventHandler(this.inccol2_CheckedChanged);
        // 
        // rdo_inccol1
        // 
        this.rdo_inccol1.AllowNull = true;
        this.rdo_inccol1.AutoSize = true;
        this.rdo_inccol1.Location = new System.Drawing.Point(7, 20);
        this.rdo_inccol1.Name = "rdo_inccol1";
        this.rdo_inccol1.Size = new System.Drawing.Size(143, 17);
        this.rdo_inccol1.TabIndex = 0;
        this.rdo_inccol1.TabStop = true;
        this.rdo_inccol1.Text = "Columns with Actual Size";
        this.rdo_inccol1.UseVisualStyleBackColor = true;
        this.rdo_inccol1.CheckedChanged += new System.EventHandler(this.inccol1_CheckedChanged);
        // 
        // cancel
        // 
        this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancel.Location = new System.Drawing.Point(367, 460);
        this.cancel.Name = "cancel";
        this.cancel.TabIndex = 1;
        this.cancel.UseVisualStyleBackColor = true;
        // 
        // close
        // 
        this.close.Location = new System.Drawing.Point(286, 460);
        this.close.Name = "close";
        this.close.TabIndex = 2;
        this.close.UseVisualStyleBackColor = true;
        // 
        // help
        // 
        this.help.Location = new System.Drawing.Point(448, 460);
        this.help.Name = "help";
        this.help.Size = new System.Drawing.Size(75, 23);
        this.help.TabIndex = 3;
        this.help.Text = "Help";
        this.help.UseVisualStyleBackColor = true;
        this.help.Click += new System.EventHandler(this.help_Click);
        // 
        // Label50
        // 
        this.Label50.AutoSize = true;
        this.Label50.Location = new System.Drawing.Point(42, 38);
        this.Label50.Name = "Label50";
        this.Label50.Size = new System.Drawing.Size(122, 13);
        this.Label50.Text = "Time to Resist Fire (min):";
        // 
        // ColumnSetting
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(535, 495);
        this.Controls.Add(this.help);
        this.Controls.Add(this.close);
        this.Controls.Add(this.cancel);
        this.Controls.Add(this.tabControl1);
        this.Name = "ColumnSetting";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.Text = "Column Setting";
        this.tabControl1.ResumeLayout(false);
        this.tabPage2.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.fire.ResumeLayout(false);
        this.fire.PerformLayout();
        this.tabPage1.ResumeLayout(false);
        this.groupBox6.ResumeLayout(false);
        this.groupBox6.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.tabPage3.ResumeLayout(false);
        this.groupBox9.ResumeLayout(false);
        this.groupBox9.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        this.groupBox8.ResumeLayout(false);
        this.groupBox8.PerformLayout();
        this.groupBox7.ResumeLayout(false);
        this.groupBox7.PerformLayout();
        this.tabPage4.ResumeLayout(false);
        this.Shape.ResumeLayout(false);
        this.Shape.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
        this.groupBox12.ResumeLayout(false);
        this.groupBox12.PerformLayout();
        this.groupBox11.ResumeLayout(false);
        this.groupBox11.PerformLayout();
        this.groupBox10.ResumeLayout(false);
        this.groupBox10.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.tabPage5.ResumeLayout(false);
        this.groupBox14.ResumeLayout(false);
        this.groupBox14.PerformLayout();
        this.ResumeLayout(false);
        }

        #endregion
    }
}
