/*
 * A settings panel for a beam's longitudinal reinforcement: top and bottom main bar sizes and
 * counts, web, extra and torsional bar sizes, moment area coefficients, overlap positions,
 * anchorage warning and cover. OnReady fills the five bar size combo boxes from the "barscat"
 * parameter. OnSelect reads the "ducint" or "duchi" flag to choose which overlap fields are shown
 * and whether the extra bar options can be used. OnRun pairs several inputs with the check box or
 * radio button that governs them.
 */
using Telerik.WinControls.UI;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCBeamLongitudinal : UCBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Bottom main bar size; cmb_mbsize_up is the top one, as their Label values show.
        /// </summary>
        private RebarComboBox cmb_mbsize;
        private RebarComboBox cmb_mbsize_up;
        private DoubleBox dbl_negmrc;
        private DoubleBox dbl_posmrc;
        private System.Windows.Forms.Label Label19;
        private System.Windows.Forms.Label Label18;
        private IntBox int_nmbars;
        private IntBox int_nmbars_up;
        private System.Windows.Forms.Label Label16;
        private System.Windows.Forms.Label Label15;
        private CheckBox chk_add_torsion;
        private CheckBox chk_togmbsize;
        private CheckBox chk_togmbsize_up;
        private RebarComboBox cmb_add_bar_size;
        private System.Windows.Forms.GroupBox groupBox8;
        private DoubleBox dbl_anch_length_error;
        private System.Windows.Forms.Label anchlabel;
        private CheckBox chk_toganchor;
        private System.Windows.Forms.GroupBox groupBox3;
        private CheckBox chk_autooverlap;
        private System.Windows.Forms.GroupBox groupBox5;
        private DoubleBox dbl_clear_cover_bot;
        private DoubleBox dbl_clear_cover_top;
        private RadioButton rdo_beam_cover_mode1;
        private RadioButton rdo_beam_cover_mode0;
        private System.Windows.Forms.Label cl_cov_bot_text;
        private System.Windows.Forms.Label cl_cov_top_text;
        private DoubleBox dbl_BotOvPos;
        private DoubleBox dbl_TopOvPos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private RebarComboBox cmd_Web_bar_size;
        private System.Windows.Forms.Label label4;
        private DoubleBox dbl_OvPosHigh;
        private System.Windows.Forms.GroupBox groupBox1;
        private DoubleBox dbl_MinDistOfBars;
        private System.Windows.Forms.Label label7;
        private CheckBox chk_beamWebBar;
        private System.Windows.Forms.Label label3;
        private CheckBox chk_AddExtraBar;
        private CheckBox chk_draw_extract_items;
        private RebarComboBox cmb_tors_bar_size;
        private System.Windows.Forms.Label label5;

        public UCBeamLongitudinal()
        {                                                                     

            InitializeComponent();
        }
        public override void OnReady()
        {
            base.OnReady();

            // Clearing first means a repeated OnReady call replaces the entries instead of
            // appending a second copy.
            cmb_mbsize_up.Values.Clear();
            cmb_mbsize.Values.Clear();
            cmb_add_bar_size.Values.Clear();
            cmd_Web_bar_size.Values.Clear();
            cmb_tors_bar_size.Values.Clear();

            // Each combo box gets its own array built from the same "barscat" list, so all five
            // offer identical sizes.
            cmb_mbsize_up.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmb_mbsize.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmd_Web_bar_size.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmb_add_bar_size.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmb_tors_bar_size.Values.AddRange((Parameters["barscat"] as Values).ToArray());
        }
        public override void OnSelect(System.EventArgs e)
        {
            base.OnSelect(e);
            // With null event args the method does nothing beyond the base call, and visibility
            // stays as it was.
            if (e != null)
            {
                bool v = true;

                // "ducint" wins when present. Otherwise "duchi" is inverted, so duchi = true gives
                // v = false.
                if (Parameters["ducint"] != null)
                    v = (bool)Parameters["ducint"];
                else
                    v = !(bool)Parameters["duchi"];

                // v = true shows separate top and bottom overlap inputs and disables the extra bar
                // pair. v = false hides them and shows the single combined input.
                dbl_BotOvPos.Visible = v;
                dbl_TopOvPos.Visible = v;
                label1.Visible = v;
                label2.Visible = v;

                chk_AddExtraBar.Enabled = !v;
                cmb_add_bar_size.Enabled = !v;

                dbl_OvPosHigh.Visible = !v;
                label4.Visible = !v;


                //Move to the top
                dbl_OvPosHigh.Location = dbl_TopOvPos.Location;
                // The combined input and its label take the top input's place, so they fill the
                // space left by the hidden pair instead of sitting at the lower edge of the group
                // box.
                label4.Location = label2.Location;

            }
        }

        public override void OnRun()
        {
            base.OnRun();

            // Each call passes a dependent control, the "enabled" property name and its governing
            // control: bar size combos with their size check boxes, the anchorage error inputs
            // with the warning check box, and the clear cover inputs with the custom cover radio
            // button.
            Binder.Bind(cmb_mbsize, "enabled", chk_togmbsize);
            Binder.Bind(cmb_mbsize_up, "enabled", chk_togmbsize_up);
            Binder.Bind(anchlabel, "enabled", chk_toganchor);
            Binder.Bind(dbl_anch_length_error, "enabled", chk_toganchor);
            Binder.Bind(cl_cov_bot_text, "enabled", rdo_beam_cover_mode1);
            Binder.Bind(cl_cov_top_text, "enabled", rdo_beam_cover_mode1);
            Binder.Bind(dbl_clear_cover_bot, "enabled", rdo_beam_cover_mode1);
            Binder.Bind(dbl_clear_cover_top, "enabled", rdo_beam_cover_mode1);
        }
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every child control and sets positions, sizes and texts while layout is
        /// suspended, then resumes it. The other methods rely on these fields being set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.dbl_clear_cover_bot = new NorreLia.UserInterface.DoubleBox();
            this.dbl_clear_cover_top = new NorreLia.UserInterface.DoubleBox();
            this.rdo_beam_cover_mode1 = new RadioButton();
            this.rdo_beam_cover_mode0 = new RadioButton();
            this.cl_cov_bot_text = new System.Windows.Forms.Label();
            this.cl_cov_top_text = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dbl_OvPosHigh = new NorreLia.UserInterface.DoubleBox();
            this.dbl_BotOvPos = new NorreLia.UserInterface.DoubleBox();
            this.dbl_TopOvPos = new NorreLia.UserInterface.DoubleBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chk_autooverlap = new CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dbl_anch_length_error = new NorreLia.UserInterface.DoubleBox();
            this.anchlabel = new System.Windows.Forms.Label();
            this.chk_toganchor = new CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_tors_bar_size = new RebarComboBox();
            this.chk_AddExtraBar = new CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chk_beamWebBar = new CheckBox();
            this.cmd_Web_bar_size = new RebarComboBox();
            this.cmb_add_bar_size = new RebarComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.dbl_negmrc = new NorreLia.UserInterface.DoubleBox();
            this.Label15 = new System.Windows.Forms.Label();
            this.cmb_mbsize = new RebarComboBox();
            this.cmb_mbsize_up = new RebarComboBox();
            this.dbl_posmrc = new NorreLia.UserInterface.DoubleBox();
            this.Label19 = new System.Windows.Forms.Label();
            this.Label18 = new System.Windows.Forms.Label();
            this.int_nmbars = new NorreLia.UserInterface.IntBox();
            this.int_nmbars_up = new NorreLia.UserInterface.IntBox();
            this.chk_add_torsion = new CheckBox();
            this.chk_togmbsize = new CheckBox();
            this.chk_togmbsize_up = new CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_draw_extract_items = new CheckBox();
            this.dbl_MinDistOfBars = new NorreLia.UserInterface.DoubleBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.dbl_clear_cover_bot);
            this.groupBox5.Controls.Add(this.dbl_clear_cover_top);
            this.groupBox5.Controls.Add(this.rdo_beam_cover_mode1);
            this.groupBox5.Controls.Add(this.rdo_beam_cover_mode0);
            this.groupBox5.Controls.Add(this.cl_cov_bot_text);
            this.groupBox5.Controls.Add(this.cl_cov_top_text);
            this.groupBox5.ForeColor = System.Drawing.Color.Navy;
            this.groupBox5.Location = new System.Drawing.Point(264, 325);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(244, 117);
            this.groupBox5.TabIndex = 16;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Cover";
            // 
            // dbl_clear_cover_bot
            // 
            this.dbl_clear_cover_bot.AllowNegative = false;
            this.dbl_clear_cover_bot.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_clear_cover_bot.Label = "Bottom clear cover";
            this.dbl_clear_cover_bot.Location = new System.Drawing.Point(173, 89);
            this.dbl_clear_cover_bot.Name = "dbl_clear_cover_bot";
            this.dbl_clear_cover_bot.Size = new System.Drawing.Size(62, 20);
            this.dbl_clear_cover_bot.TabIndex = 3;
            // 
            // dbl_clear_cover_top
            // 
            this.dbl_clear_cover_top.AllowNegative = false;
            this.dbl_clear_cover_top.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_clear_cover_top.Label = "Top clear cover";
            this.dbl_clear_cover_top.Location = new System.Drawing.Point(173, 63);
            this.dbl_clear_cover_top.Name = "dbl_clear_cover_top";
            this.dbl_clear_cover_top.Size = new System.Drawing.Size(62, 20);
            this.dbl_clear_cover_top.TabIndex = 2;
            // 
            // rdo_beam_cover_mode1
            // 
            this.rdo_beam_cover_mode1.AllowNull = true;
            this.rdo_beam_cover_mode1.AutoSize = true;
            this.rdo_beam_cover_mode1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_beam_cover_mode1.Label = "custom cover";
            this.rdo_beam_cover_mode1.Location = new System.Drawing.Point(8, 42);
            this.rdo_beam_cover_mode1.Name = "rdo_beam_cover_mode1";
            this.rdo_beam_cover_mode1.Size = new System.Drawing.Size(60, 17);
            this.rdo_beam_cover_mode1.TabIndex = 1;
            this.rdo_beam_cover_mode1.TabStop = true;
            this.rdo_beam_cover_mode1.Text = "Custom";
            this.rdo_beam_cover_mode1.UseVisualStyleBackColor = true;
            // 
            // rdo_beam_cover_mode0
            // 
            this.rdo_beam_cover_mode0.AllowNull = true;
            this.rdo_beam_cover_mode0.AutoSize = true;
            this.rdo_beam_cover_mode0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdo_beam_cover_mode0.Label = "source cover";
            this.rdo_beam_cover_mode0.Location = new System.Drawing.Point(8, 19);
            this.rdo_beam_cover_mode0.Name = "rdo_beam_cover_mode0";
            this.rdo_beam_cover_mode0.Size = new System.Drawing.Size(170, 17);
            this.rdo_beam_cover_mode0.TabIndex = 0;
            this.rdo_beam_cover_mode0.TabStop = true;
            this.rdo_beam_cover_mode0.Text = "Use source program definitions";
            this.rdo_beam_cover_mode0.UseVisualStyleBackColor = true;
            // 
            // cl_cov_bot_text
            // 
            this.cl_cov_bot_text.AutoSize = true;
            this.cl_cov_bot_text.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cl_cov_bot_text.Location = new System.Drawing.Point(25, 92);
            this.cl_cov_bot_text.Name = "cl_cov_bot_text";
            this.cl_cov_bot_text.Size = new System.Drawing.Size(119, 13);
            this.cl_cov_bot_text.Text = "Bottom clear cover (cm)";
            // 
            // cl_cov_top_text
            // 
            this.cl_cov_top_text.AutoSize = true;
            this.cl_cov_top_text.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cl_cov_top_text.Location = new System.Drawing.Point(25, 66);
            this.cl_cov_top_text.Name = "cl_cov_top_text";
            this.cl_cov_top_text.Size = new System.Drawing.Size(105, 13);
            this.cl_cov_top_text.Text = "Top clear cover (cm)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.dbl_OvPosHigh);
            this.groupBox3.Controls.Add(this.dbl_BotOvPos);
            this.groupBox3.Controls.Add(this.dbl_TopOvPos);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.chk_autooverlap);
            this.groupBox3.ForeColor = System.Drawing.Color.Navy;
            this.groupBox3.Location = new System.Drawing.Point(3, 325);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(252, 117);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Overlap";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(8, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 13);
            this.label4.Text = "Overlap position (top && bottom)  span /";
            // 
            // dbl_OvPosHigh
            // 
            this.dbl_OvPosHigh.AllowNegative = false;
            this.dbl_OvPosHigh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_OvPosHigh.Label = "Overlap position";
            this.dbl_OvPosHigh.Location = new System.Drawing.Point(201, 103);
            this.dbl_OvPosHigh.Name = "dbl_OvPosHigh";
            this.dbl_OvPosHigh.Size = new System.Drawing.Size(45, 20);
            this.dbl_OvPosHigh.TabIndex = 10;
            // 
            // dbl_BotOvPos
            // 
            this.dbl_BotOvPos.AllowNegative = false;
            this.dbl_BotOvPos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_BotOvPos.Label = "Bottom bars overlap position";
            this.dbl_BotOvPos.Location = new System.Drawing.Point(201, 77);
            this.dbl_BotOvPos.Name = "dbl_BotOvPos";
            this.dbl_BotOvPos.Size = new System.Drawing.Size(45, 20);
            this.dbl_BotOvPos.TabIndex = 7;
            // 
            // dbl_TopOvPos
            // 
            this.dbl_TopOvPos.AllowNegative = false;
            this.dbl_TopOvPos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_TopOvPos.Label = "Top bars overlap position";
            this.dbl_TopOvPos.Location = new System.Drawing.Point(201, 51);
            this.dbl_TopOvPos.Name = "dbl_TopOvPos";
            this.dbl_TopOvPos.Size = new System.Drawing.Size(45, 20);
            this.dbl_TopOvPos.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(8, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 13);
            this.label1.Text = "Bottom rebars overlap position   span / ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.Text = "Top rebars overlap position        span /";
            // 
            // chk_autooverlap
            // 
            this.chk_autooverlap.AllowNull = true;
            this.chk_autooverlap.AutoSize = true;
            this.chk_autooverlap.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_autooverlap.Label = "Automatically overlap";
            this.chk_autooverlap.Location = new System.Drawing.Point(11, 24);
            this.chk_autooverlap.Name = "chk_autooverlap";
            this.chk_autooverlap.Size = new System.Drawing.Size(186, 17);
            this.chk_autooverlap.TabIndex = 0;
            this.chk_autooverlap.Text = "Automatically overlap  main rebars";
            this.chk_autooverlap.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dbl_anch_length_error);
            this.groupBox8.Controls.Add(this.anchlabel);
            this.groupBox8.Controls.Add(this.chk_toganchor);
            this.groupBox8.ForeColor = System.Drawing.Color.Navy;
            this.groupBox8.Location = new System.Drawing.Point(264, 236);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(244, 86);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            this.groupBox8.Tag = "";
            this.groupBox8.Text = "Anchorage Length";
            // 
            // dbl_anch_length_error
            // 
            this.dbl_anch_length_error.AllowNegative = false;
            this.dbl_anch_length_error.AllowZero = true;
            this.dbl_anch_length_error.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_anch_length_error.Label = "anchorage error";
            this.dbl_anch_length_error.Location = new System.Drawing.Point(176, 55);
            this.dbl_anch_length_error.Name = "dbl_anch_length_error";
            this.dbl_anch_length_error.Size = new System.Drawing.Size(62, 20);
            this.dbl_anch_length_error.TabIndex = 1;
            // 
            // anchlabel
            // 
            this.anchlabel.AutoSize = true;
            this.anchlabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.anchlabel.Location = new System.Drawing.Point(25, 58);
            this.anchlabel.Name = "anchlabel";
            this.anchlabel.Size = new System.Drawing.Size(138, 13);
            this.anchlabel.Text = "Anchorage length error (cm)";
            // 
            // chk_toganchor
            // 
            this.chk_toganchor.AllowNull = true;
            this.chk_toganchor.AutoSize = true;
            this.chk_toganchor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_toganchor.Label = "anchorage length";
            this.chk_toganchor.Location = new System.Drawing.Point(11, 26);
            this.chk_toganchor.Name = "chk_toganchor";
            this.chk_toganchor.Size = new System.Drawing.Size(179, 17);
            this.chk_toganchor.TabIndex = 0;
            this.chk_toganchor.Text = "Show anchorage length warning";
            this.chk_toganchor.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label5);
            this.groupBox10.Controls.Add(this.cmb_tors_bar_size);
            this.groupBox10.Controls.Add(this.chk_AddExtraBar);
            this.groupBox10.Controls.Add(this.label3);
            this.groupBox10.Controls.Add(this.chk_beamWebBar);
            this.groupBox10.Controls.Add(this.cmd_Web_bar_size);
            this.groupBox10.Controls.Add(this.cmb_add_bar_size);
            this.groupBox10.Controls.Add(this.Label16);
            this.groupBox10.Controls.Add(this.dbl_negmrc);
            this.groupBox10.Controls.Add(this.Label15);
            this.groupBox10.Controls.Add(this.cmb_mbsize);
            this.groupBox10.Controls.Add(this.cmb_mbsize_up);
            this.groupBox10.Controls.Add(this.dbl_posmrc);
            this.groupBox10.Controls.Add(this.Label19);
            this.groupBox10.Controls.Add(this.Label18);
            this.groupBox10.Controls.Add(this.int_nmbars);
            this.groupBox10.Controls.Add(this.int_nmbars_up);
            this.groupBox10.Controls.Add(this.chk_add_torsion);
            this.groupBox10.Controls.Add(this.chk_togmbsize);
            this.groupBox10.Controls.Add(this.chk_togmbsize_up);
            this.groupBox10.ForeColor = System.Drawing.Color.Navy;
            this.groupBox10.Location = new System.Drawing.Point(3, 3);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(505, 227);
            this.groupBox10.TabIndex = 4;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Reinforcement";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(269, 143);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.Text = "Torsional rebar size";
            // 
            // cmb_tors_bar_size
            // 
            this.cmb_tors_bar_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_tors_bar_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_tors_bar_size.FormattingEnabled = true;
            this.cmb_tors_bar_size.Label = "Extra Barsize for crosstie";
            this.cmb_tors_bar_size.Location = new System.Drawing.Point(435, 140);
            this.cmb_tors_bar_size.Name = "cmb_tors_bar_size";
            this.cmb_tors_bar_size.Size = new System.Drawing.Size(62, 21);
            this.cmb_tors_bar_size.TabIndex = 32;
            // 
            // chk_AddExtraBar
            // 
            this.chk_AddExtraBar.AllowNull = true;
            this.chk_AddExtraBar.AutoSize = true;
            this.chk_AddExtraBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_AddExtraBar.Label = "Add Extra Bar";
            this.chk_AddExtraBar.Location = new System.Drawing.Point(9, 113);
            this.chk_AddExtraBar.Name = "chk_AddExtraBar";
            this.chk_AddExtraBar.Size = new System.Drawing.Size(314, 17);
            this.chk_AddExtraBar.TabIndex = 26;
            this.chk_AddExtraBar.Text = "Extra rebar size for engaging crosstie (applied in high ductility)";
            this.chk_AddExtraBar.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(269, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.Text = "Web rebar size";
            // 
            // chk_beamWebBar
            // 
            this.chk_beamWebBar.AllowNull = true;
            this.chk_beamWebBar.AutoSize = true;
            this.chk_beamWebBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_beamWebBar.Label = "Web bar size";
            this.chk_beamWebBar.Location = new System.Drawing.Point(9, 85);
            this.chk_beamWebBar.Name = "chk_beamWebBar";
            this.chk_beamWebBar.Size = new System.Drawing.Size(101, 17);
            this.chk_beamWebBar.TabIndex = 20;
            this.chk_beamWebBar.Text = "Draw web rebar";
            this.chk_beamWebBar.UseVisualStyleBackColor = true;
            // 
            // cmd_Web_bar_size
            // 
            this.cmd_Web_bar_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmd_Web_bar_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmd_Web_bar_size.FormattingEnabled = true;
            this.cmd_Web_bar_size.Label = "Extra Barsize for crosstie";
            this.cmd_Web_bar_size.Location = new System.Drawing.Point(435, 83);
            this.cmd_Web_bar_size.Name = "cmd_Web_bar_size";
            this.cmd_Web_bar_size.Size = new System.Drawing.Size(62, 21);
            this.cmd_Web_bar_size.TabIndex = 13;
            // 
            // cmb_add_bar_size
            // 
            this.cmb_add_bar_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_add_bar_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_add_bar_size.FormattingEnabled = true;
            this.cmb_add_bar_size.Label = "Extra Barsize for crosstie";
            this.cmb_add_bar_size.Location = new System.Drawing.Point(435, 111);
            this.cmb_add_bar_size.Name = "cmb_add_bar_size";
            this.cmb_add_bar_size.Size = new System.Drawing.Size(62, 21);
            this.cmb_add_bar_size.TabIndex = 2;
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label16.Location = new System.Drawing.Point(8, 200);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(213, 13);
            this.Label16.Text = "Coefficient for rebar area (negative moment)";
            // 
            // dbl_negmrc
            // 
            this.dbl_negmrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_negmrc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_negmrc.Label = "Negative moment";
            this.dbl_negmrc.Location = new System.Drawing.Point(436, 197);
            this.dbl_negmrc.Name = "dbl_negmrc";
            this.dbl_negmrc.Size = new System.Drawing.Size(62, 20);
            this.dbl_negmrc.TabIndex = 8;
            // 
            // Label15
            // 
            this.Label15.AutoSize = true;
            this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label15.Location = new System.Drawing.Point(8, 174);
            this.Label15.Name = "Label15";
            this.Label15.Size = new System.Drawing.Size(208, 13);
            this.Label15.Text = "Coefficient for rebar area (positive moment)";
            // 
            // cmb_mbsize
            // 
            this.cmb_mbsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_mbsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_mbsize.FormattingEnabled = true;
            this.cmb_mbsize.Label = "main bar bottom";
            this.cmb_mbsize.Location = new System.Drawing.Point(148, 50);
            this.cmb_mbsize.Name = "cmb_mbsize";
            this.cmb_mbsize.Size = new System.Drawing.Size(62, 21);
            this.cmb_mbsize.TabIndex = 4;
            // 
            // cmb_mbsize_up
            // 
            this.cmb_mbsize_up.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_mbsize_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_mbsize_up.FormattingEnabled = true;
            this.cmb_mbsize_up.Label = "main bar top";
            this.cmb_mbsize_up.Location = new System.Drawing.Point(148, 22);
            this.cmb_mbsize_up.Name = "cmb_mbsize_up";
            this.cmb_mbsize_up.Size = new System.Drawing.Size(62, 21);
            this.cmb_mbsize_up.TabIndex = 1;
            // 
            // dbl_posmrc
            // 
            this.dbl_posmrc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_posmrc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_posmrc.Label = "Positive moment";
            this.dbl_posmrc.Location = new System.Drawing.Point(436, 171);
            this.dbl_posmrc.Name = "dbl_posmrc";
            this.dbl_posmrc.Size = new System.Drawing.Size(62, 20);
            this.dbl_posmrc.TabIndex = 7;
            // 
            // Label19
            // 
            this.Label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label19.AutoSize = true;
            this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label19.Location = new System.Drawing.Point(269, 53);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(155, 13);
            this.Label19.Text = "Number of main rebars (Bottom)";
            // 
            // Label18
            // 
            this.Label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Label18.AutoSize = true;
            this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label18.Location = new System.Drawing.Point(269, 25);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(141, 13);
            this.Label18.Text = "Number of main rebars (Top)";
            // 
            // int_nmbars
            // 
            this.int_nmbars.AllowNegative = false;
            this.int_nmbars.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.int_nmbars.ForeColor = System.Drawing.SystemColors.ControlText;
            this.int_nmbars.Label = "Number of main bars (Bot)";
            this.int_nmbars.Location = new System.Drawing.Point(436, 49);
            this.int_nmbars.Name = "int_nmbars";
            this.int_nmbars.Size = new System.Drawing.Size(62, 20);
            this.int_nmbars.TabIndex = 5;
            // 
            // int_nmbars_up
            // 
            this.int_nmbars_up.AllowNegative = false;
            this.int_nmbars_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.int_nmbars_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.int_nmbars_up.Label = "Number of main bars(Top)";
            this.int_nmbars_up.Location = new System.Drawing.Point(437, 23);
            this.int_nmbars_up.Name = "int_nmbars_up";
            this.int_nmbars_up.Size = new System.Drawing.Size(62, 20);
            this.int_nmbars_up.TabIndex = 2;
            // 
            // chk_add_torsion
            // 
            this.chk_add_torsion.AllowNull = true;
            this.chk_add_torsion.AutoSize = true;
            this.chk_add_torsion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_add_torsion.Label = "add longitional";
            this.chk_add_torsion.Location = new System.Drawing.Point(9, 142);
            this.chk_add_torsion.Name = "chk_add_torsion";
            this.chk_add_torsion.Size = new System.Drawing.Size(210, 17);
            this.chk_add_torsion.TabIndex = 6;
            this.chk_add_torsion.Text = "Add longitudinal torsional reinforcement";
            this.chk_add_torsion.UseVisualStyleBackColor = true;
            // 
            // chk_togmbsize
            // 
            this.chk_togmbsize.AllowNull = true;
            this.chk_togmbsize.AutoSize = true;
            this.chk_togmbsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_togmbsize.Label = "main bar size bottom";
            this.chk_togmbsize.Location = new System.Drawing.Point(9, 52);
            this.chk_togmbsize.Name = "chk_togmbsize";
            this.chk_togmbsize.Size = new System.Drawing.Size(139, 17);
            this.chk_togmbsize.TabIndex = 3;
            this.chk_togmbsize.Text = "Main rebar size (Bottom)";
            this.chk_togmbsize.UseVisualStyleBackColor = true;
            // 
            // chk_togmbsize_up
            // 
            this.chk_togmbsize_up.AllowNull = true;
            this.chk_togmbsize_up.AutoSize = true;
            this.chk_togmbsize_up.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_togmbsize_up.Label = "main bar size top";
            this.chk_togmbsize_up.Location = new System.Drawing.Point(9, 24);
            this.chk_togmbsize_up.Name = "chk_togmbsize_up";
            this.chk_togmbsize_up.Size = new System.Drawing.Size(125, 17);
            this.chk_togmbsize_up.TabIndex = 0;
            this.chk_togmbsize_up.Text = "Main rebar size (Top)";
            this.chk_togmbsize_up.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dbl_MinDistOfBars);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chk_draw_extract_items);
            this.groupBox1.ForeColor = System.Drawing.Color.Navy;
            this.groupBox1.Location = new System.Drawing.Point(3, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 86);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Miscellaneous";
            // 
            // chk_draw_extract_items
            // 
            this.chk_draw_extract_items.AllowNull = true;
            this.chk_draw_extract_items.AutoSize = true;
            this.chk_draw_extract_items.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chk_draw_extract_items.Location = new System.Drawing.Point(10, 48);
            this.chk_draw_extract_items.Name = "chk_draw_extract_items";
            this.chk_draw_extract_items.Size = new System.Drawing.Size(244, 17);
            this.chk_draw_extract_items.TabIndex = 8;
            this.chk_draw_extract_items.Text = "Show results of extracting beams on 3D model";
            this.chk_draw_extract_items.UseVisualStyleBackColor = true;
            // 
            // dbl_MinDistOfBars
            // 
            this.dbl_MinDistOfBars.AllowNegative = false;
            this.dbl_MinDistOfBars.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dbl_MinDistOfBars.Label = "Minimum distance of bars";
            this.dbl_MinDistOfBars.Location = new System.Drawing.Point(201, 20);
            this.dbl_MinDistOfBars.Name = "dbl_MinDistOfBars";
            this.dbl_MinDistOfBars.Size = new System.Drawing.Size(45, 20);
            this.dbl_MinDistOfBars.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(8, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(184, 13);
            this.label7.Text = "Minimum clear distance of rebars (cm)";
            // 
            // UCBeamLongitudinal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox10);
            this.Name = "UCBeamLongitudinal";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }

}
