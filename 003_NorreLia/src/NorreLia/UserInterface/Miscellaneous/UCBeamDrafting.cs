/*
 * A WinForms user control gathers beam drafting settings: scales, rebar visual offsets, leader
 * positions, dimension toggles, key plan and axis naming. OnReady fills the scale and separator
 * lists. OnRun ties the separator's enabled state to the concatenate radio and draws the first
 * preview. ShowImage picks a preview picture from the axis count, naming mode and separator index,
 * and runs again when the count or the concatenate radio changes. Construction goes through Init,
 * which shows errors in a message box instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using CheckBox = NorreLia.UserInterface.CheckBox;
using ComboBox = NorreLia.UserInterface.ComboBox;
using RadioButton = NorreLia.UserInterface.RadioButton;

namespace NorreLia.UserInterface.Miscellaneous
{
	public class UCBeamDrafting : UCBase
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Any exception from InitializeComponent is caught by Init, so the control can still be
		/// created but may be only partly built.
		/// </summary>
		public UCBeamDrafting() => Init(() =>
		{
			components = null;
			InitializeComponent();
		});
		public override void OnReady()
		{
			base.OnReady();
			cmb_tarhorscale.Values.AddRange(Assistant.ScaleList);
			cmb_tarverscale.Values.AddRange(Assistant.ScaleList);
			// With OnlyFromList off, the user can type a scale that is not in Assistant.ScaleList.
			cmb_tarhorscale.OnlyFromList = false;
			cmb_tarverscale.OnlyFromList = false;
			// Clearing first leaves exactly three entries, in the order ShowImage reads by index:
			// 0 none, 1 dash, 2 dot.
			cmb_axename_separator.Values.Clear();
			cmb_axename_separator.Values.AddRange(new object[] { "(None)", "(Dash)-", "(Dot)." });
		}
		public override void OnStart() => base.OnStart();
		public override void OnRun()
		{
			base.OnRun();
			//تعیین فعال یا غیر فعال بودن جدا کننده نوشتاری
			Binder.Bind(cmb_axename_separator, "enabled", rdo_tog_cat_axe_name1);
			ShowImage();
		}
		/// <summary>
		/// A count of 1 shows the single-axis picture whatever the mode. For example, count 3 with
		/// concatenate and index 1 gives axe_conc_dash. If neither radio is checked, or no
		/// separator is selected, the picture stays unchanged.
		/// </summary>
		void ShowImage()
		{
			if (int_max_axe_name_no.Value == 1)
				pictureBox1.Image = Resource.axe_one;
			else
			{
				if (rdo_tog_cat_axe_name0.Value)
					pictureBox1.Image = Resource.axe_above;
				if (rdo_tog_cat_axe_name1.Value)
				{
					if (cmb_axename_separator.SelectedIndex == 0)
						pictureBox1.Image = Resource.axe_conc;
					else
						if (cmb_axename_separator.SelectedIndex == 1)
						pictureBox1.Image = Resource.axe_conc_dash;
					else
						if (cmb_axename_separator.SelectedIndex == 2)
						pictureBox1.Image = Resource.axe_conc_dot;
				}
			}
		}
		void int_max_axe_name_no_ValueChanged(object sender, ValueChangedArgs e) => ShowImage();
		void rdo_tog_cat_axe_name1_CheckedChanged(object sender, EventArgs e) => ShowImage();
		#region Designer
		private GroupBox groupBox4;
		private ComboBox cmb_tarverscale;
		private ComboBox cmb_tarhorscale;
		private Label Label6;
		private Label Label5;
		private Label Label3;
		private Label Label2;
		private GroupBox groupBox1;
		private Label Label25;
		private Label Label28;
		private DoubleBox dbl_tarldht2;
		private Label Label27;
		private DoubleBox dbl_tarmbpos;
		private Label Label26;
		private DoubleBox dbl_tarldht1;
		private DoubleBox dbl_tars2bpos;
		private GroupBox groupBox11;
		private Label Label14;
		private Label Label13;
		private Label Label12;
		private DoubleBox dbl_tardhl;
		private DoubleBox dbl_tarodsts;
		private DoubleBox dbl_tarvdstm;
		private GroupBox groupBox3;
		private GroupBox groupBox2;
		private CheckBox chk_tog_overlap_dimension;
		private CheckBox chk_col_dim_on;
		private Label Label24;
		private DoubleBox dbl_targapdim;
		private Label label7;
		private Label label1;
		private CheckBox chk_DrawKeyPlan;
		private GroupBox Frame1;
		private IntBox int_max_axe_name_no;
		private ComboBox cmb_axename_separator;
		private Label maxnoaxe;
		private RadioButton rdo_tog_cat_axe_name0;
		private RadioButton rdo_tog_cat_axe_name1;
		private DoubleBox dbl_taraxlen;
		private Label Label22;
		private PictureBox pictureBox1;
		void Init(Action action)
		{
			try
			{
				// Callers pass the whole construction body here so that one catch covers it.
				action();
			}
			catch (Exception e)
			{
				_ = MessageBox.Show("Error Message 'UCBeamDetailing':\n" + e.Message, Assistant.GetMethodInfo(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBeamDrafting));
			groupBox3 = new GroupBox();
			chk_DrawKeyPlan = new CheckBox();
			groupBox2 = new GroupBox();
			chk_tog_overlap_dimension = new CheckBox();
			chk_col_dim_on = new CheckBox();
			Label24 = new Label();
			dbl_targapdim = new NorreLia.UserInterface.DoubleBox();
			groupBox1 = new GroupBox();
			label7 = new Label();
			label1 = new Label();
			Label25 = new Label();
			Label28 = new Label();
			dbl_tarldht2 = new NorreLia.UserInterface.DoubleBox();
			Label27 = new Label();
			dbl_tarmbpos = new NorreLia.UserInterface.DoubleBox();
			Label26 = new Label();
			dbl_tarldht1 = new NorreLia.UserInterface.DoubleBox();
			dbl_tars2bpos = new NorreLia.UserInterface.DoubleBox();
			groupBox11 = new GroupBox();
			Label14 = new Label();
			Label13 = new Label();
			Label12 = new Label();
			dbl_tardhl = new NorreLia.UserInterface.DoubleBox();
			dbl_tarodsts = new NorreLia.UserInterface.DoubleBox();
			dbl_tarvdstm = new NorreLia.UserInterface.DoubleBox();
			groupBox4 = new GroupBox();
			cmb_tarverscale = new NorreLia.UserInterface.ComboBox();
			cmb_tarhorscale = new NorreLia.UserInterface.ComboBox();
			Label6 = new Label();
			Label5 = new Label();
			Label3 = new Label();
			Label2 = new Label();
			Frame1 = new GroupBox();
			dbl_taraxlen = new NorreLia.UserInterface.DoubleBox();
			Label22 = new Label();
			int_max_axe_name_no = new NorreLia.UserInterface.IntBox();
			cmb_axename_separator = new NorreLia.UserInterface.ComboBox();
			maxnoaxe = new Label();
			rdo_tog_cat_axe_name0 = new NorreLia.UserInterface.RadioButton();
			rdo_tog_cat_axe_name1 = new NorreLia.UserInterface.RadioButton();
			pictureBox1 = new PictureBox();
			groupBox3.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox11.SuspendLayout();
			groupBox4.SuspendLayout();
			Frame1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
			SuspendLayout();
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(chk_DrawKeyPlan);
			groupBox3.ForeColor = System.Drawing.Color.Navy;
			groupBox3.Location = new System.Drawing.Point(268, 3);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(242, 70);
			groupBox3.TabIndex = 19;
			groupBox3.TabStop = false;
			groupBox3.Text = "Miscellaneous";
			// 
			// chk_DrawKeyPlan
			// 
			chk_DrawKeyPlan.AllowNull = true;
			chk_DrawKeyPlan.AutoSize = true;
			chk_DrawKeyPlan.ForeColor = System.Drawing.SystemColors.ControlText;
			chk_DrawKeyPlan.Location = new System.Drawing.Point(12, 21);
			chk_DrawKeyPlan.Name = "chk_DrawKeyPlan";
			chk_DrawKeyPlan.Size = new System.Drawing.Size(104, 17);
			chk_DrawKeyPlan.TabIndex = 8;
			chk_DrawKeyPlan.Text = "Include key plan";
			chk_DrawKeyPlan.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(chk_tog_overlap_dimension);
			groupBox2.Controls.Add(chk_col_dim_on);
			groupBox2.Controls.Add(Label24);
			groupBox2.Controls.Add(dbl_targapdim);
			groupBox2.ForeColor = System.Drawing.Color.Navy;
			groupBox2.Location = new System.Drawing.Point(268, 75);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(242, 101);
			groupBox2.TabIndex = 18;
			groupBox2.TabStop = false;
			groupBox2.Text = "Dimensions";
			// 
			// chk_tog_overlap_dimension
			// 
			chk_tog_overlap_dimension.AllowNull = true;
			chk_tog_overlap_dimension.AutoSize = true;
			chk_tog_overlap_dimension.ForeColor = System.Drawing.SystemColors.ControlText;
			chk_tog_overlap_dimension.Label = "draw splice point";
			chk_tog_overlap_dimension.Location = new System.Drawing.Point(12, 76);
			chk_tog_overlap_dimension.Name = "chk_tog_overlap_dimension";
			chk_tog_overlap_dimension.Size = new System.Drawing.Size(167, 17);
			chk_tog_overlap_dimension.TabIndex = 8;
			chk_tog_overlap_dimension.Text = "Draw splice points dimensions";
			chk_tog_overlap_dimension.UseVisualStyleBackColor = true;
			// 
			// chk_col_dim_on
			// 
			chk_col_dim_on.AllowNull = true;
			chk_col_dim_on.AutoSize = true;
			chk_col_dim_on.ForeColor = System.Drawing.SystemColors.ControlText;
			chk_col_dim_on.Label = "drow column dimension";
			chk_col_dim_on.Location = new System.Drawing.Point(12, 51);
			chk_col_dim_on.Name = "chk_col_dim_on";
			chk_col_dim_on.Size = new System.Drawing.Size(148, 17);
			chk_col_dim_on.TabIndex = 7;
			chk_col_dim_on.Text = "Draw columns dimensions";
			chk_col_dim_on.UseVisualStyleBackColor = true;
			// 
			// Label24
			// 
			Label24.AutoSize = true;
			Label24.ForeColor = System.Drawing.SystemColors.ControlText;
			Label24.Location = new System.Drawing.Point(9, 25);
			Label24.Name = "Label24";
			Label24.Size = new System.Drawing.Size(97, 13);
			Label24.Text = "Gap of  dimensions";
			// 
			// dbl_targapdim
			// 
			dbl_targapdim.AllowNegative = false;
			dbl_targapdim.AllowZero = true;
			dbl_targapdim.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_targapdim.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_targapdim.Label = "gap";
			dbl_targapdim.Location = new System.Drawing.Point(171, 22);
			dbl_targapdim.Name = "dbl_targapdim";
			dbl_targapdim.Size = new System.Drawing.Size(62, 20);
			dbl_targapdim.TabIndex = 1;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(Label25);
			groupBox1.Controls.Add(Label28);
			groupBox1.Controls.Add(dbl_tarldht2);
			groupBox1.Controls.Add(Label27);
			groupBox1.Controls.Add(dbl_tarmbpos);
			groupBox1.Controls.Add(Label26);
			groupBox1.Controls.Add(dbl_tarldht1);
			groupBox1.Controls.Add(dbl_tars2bpos);
			groupBox1.ForeColor = System.Drawing.Color.Navy;
			groupBox1.Location = new System.Drawing.Point(5, 179);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(505, 124);
			groupBox1.TabIndex = 17;
			groupBox1.TabStop = false;
			groupBox1.Text = "Rebar Leaders";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.ForeColor = System.Drawing.SystemColors.ControlText;
			label7.Location = new System.Drawing.Point(353, 101);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(79, 13);
			label7.Text = "Rebar length / ";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.ForeColor = System.Drawing.SystemColors.ControlText;
			label1.Location = new System.Drawing.Point(352, 48);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(79, 13);
			label1.Text = "Span Length / ";
			// 
			// Label25
			// 
			Label25.AutoSize = true;
			Label25.ForeColor = System.Drawing.SystemColors.ControlText;
			Label25.Location = new System.Drawing.Point(6, 22);
			Label25.Name = "Label25";
			Label25.Size = new System.Drawing.Size(126, 13);
			Label25.Text = "Main rebars leader height";
			// 
			// Label28
			// 
			Label28.AutoSize = true;
			Label28.ForeColor = System.Drawing.SystemColors.ControlText;
			Label28.Location = new System.Drawing.Point(6, 100);
			Label28.Name = "Label28";
			Label28.Size = new System.Drawing.Size(254, 13);
			Label28.Text = "Added rebars (middle top and bottom) leader position";
			// 
			// dbl_tarldht2
			// 
			dbl_tarldht2.AllowNegative = false;
			dbl_tarldht2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tarldht2.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tarldht2.Label = "leader height";
			dbl_tarldht2.Location = new System.Drawing.Point(434, 19);
			dbl_tarldht2.Name = "dbl_tarldht2";
			dbl_tarldht2.Size = new System.Drawing.Size(62, 20);
			dbl_tarldht2.TabIndex = 6;
			// 
			// Label27
			// 
			Label27.AutoSize = true;
			Label27.ForeColor = System.Drawing.SystemColors.ControlText;
			Label27.Location = new System.Drawing.Point(6, 74);
			Label27.Name = "Label27";
			Label27.Size = new System.Drawing.Size(134, 13);
			Label27.Text = "Added rebars leader height";
			// 
			// dbl_tarmbpos
			// 
			dbl_tarmbpos.AllowNegative = false;
			dbl_tarmbpos.AllowZero = true;
			dbl_tarmbpos.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tarmbpos.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tarmbpos.Label = "leader position";
			dbl_tarmbpos.Location = new System.Drawing.Point(434, 45);
			dbl_tarmbpos.Name = "dbl_tarmbpos";
			dbl_tarmbpos.Size = new System.Drawing.Size(62, 20);
			dbl_tarmbpos.TabIndex = 8;
			// 
			// Label26
			// 
			Label26.AutoSize = true;
			Label26.ForeColor = System.Drawing.SystemColors.ControlText;
			Label26.Location = new System.Drawing.Point(6, 48);
			Label26.Name = "Label26";
			Label26.Size = new System.Drawing.Size(133, 13);
			Label26.Text = "Main rebars leader position";
			// 
			// dbl_tarldht1
			// 
			dbl_tarldht1.AllowNegative = false;
			dbl_tarldht1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tarldht1.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tarldht1.Label = "added leader height";
			dbl_tarldht1.Location = new System.Drawing.Point(434, 71);
			dbl_tarldht1.Name = "dbl_tarldht1";
			dbl_tarldht1.Size = new System.Drawing.Size(62, 20);
			dbl_tarldht1.TabIndex = 10;
			// 
			// dbl_tars2bpos
			// 
			dbl_tars2bpos.AllowNegative = false;
			dbl_tars2bpos.AllowZero = true;
			dbl_tars2bpos.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tars2bpos.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tars2bpos.Label = "added leader position";
			dbl_tars2bpos.Location = new System.Drawing.Point(434, 97);
			dbl_tars2bpos.Name = "dbl_tars2bpos";
			dbl_tars2bpos.Size = new System.Drawing.Size(62, 20);
			dbl_tars2bpos.TabIndex = 12;
			// 
			// groupBox11
			// 
			groupBox11.Controls.Add(Label14);
			groupBox11.Controls.Add(Label13);
			groupBox11.Controls.Add(Label12);
			groupBox11.Controls.Add(dbl_tardhl);
			groupBox11.Controls.Add(dbl_tarodsts);
			groupBox11.Controls.Add(dbl_tarvdstm);
			groupBox11.ForeColor = System.Drawing.Color.Navy;
			groupBox11.Location = new System.Drawing.Point(5, 75);
			groupBox11.Name = "groupBox11";
			groupBox11.Size = new System.Drawing.Size(257, 100);
			groupBox11.TabIndex = 16;
			groupBox11.TabStop = false;
			groupBox11.Text = "Rebar";
			// 
			// Label14
			// 
			Label14.AutoSize = true;
			Label14.ForeColor = System.Drawing.SystemColors.ControlText;
			Label14.Location = new System.Drawing.Point(6, 73);
			Label14.Name = "Label14";
			Label14.Size = new System.Drawing.Size(94, 13);
			Label14.Text = "Visual hook length";
			// 
			// Label13
			// 
			Label13.AutoSize = true;
			Label13.ForeColor = System.Drawing.SystemColors.ControlText;
			Label13.Location = new System.Drawing.Point(6, 49);
			Label13.Name = "Label13";
			Label13.Size = new System.Drawing.Size(129, 13);
			Label13.Text = "Added rebars visual offset";
			// 
			// Label12
			// 
			Label12.AutoSize = true;
			Label12.ForeColor = System.Drawing.SystemColors.ControlText;
			Label12.Location = new System.Drawing.Point(6, 25);
			Label12.Name = "Label12";
			Label12.Size = new System.Drawing.Size(163, 13);
			Label12.Text = "Main rebars visual cover; Vertical";
			// 
			// dbl_tardhl
			// 
			dbl_tardhl.AllowNegative = false;
			dbl_tardhl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tardhl.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tardhl.Label = "visual hook";
			dbl_tardhl.Location = new System.Drawing.Point(186, 72);
			dbl_tardhl.Name = "dbl_tardhl";
			dbl_tardhl.Size = new System.Drawing.Size(62, 20);
			dbl_tardhl.TabIndex = 2;
			// 
			// dbl_tarodsts
			// 
			dbl_tarodsts.AllowNegative = false;
			dbl_tarodsts.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tarodsts.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tarodsts.Label = "added bar visual offset";
			dbl_tarodsts.Location = new System.Drawing.Point(186, 46);
			dbl_tarodsts.Name = "dbl_tarodsts";
			dbl_tarodsts.Size = new System.Drawing.Size(62, 20);
			dbl_tarodsts.TabIndex = 1;
			// 
			// dbl_tarvdstm
			// 
			dbl_tarvdstm.AllowNegative = false;
			dbl_tarvdstm.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_tarvdstm.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_tarvdstm.Label = "main bar visual cover";
			dbl_tarvdstm.Location = new System.Drawing.Point(186, 20);
			dbl_tarvdstm.Name = "dbl_tarvdstm";
			dbl_tarvdstm.Size = new System.Drawing.Size(62, 20);
			dbl_tarvdstm.TabIndex = 0;
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(cmb_tarverscale);
			groupBox4.Controls.Add(cmb_tarhorscale);
			groupBox4.Controls.Add(Label6);
			groupBox4.Controls.Add(Label5);
			groupBox4.Controls.Add(Label3);
			groupBox4.Controls.Add(Label2);
			groupBox4.ForeColor = System.Drawing.Color.Navy;
			groupBox4.Location = new System.Drawing.Point(5, 3);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(257, 70);
			groupBox4.TabIndex = 13;
			groupBox4.TabStop = false;
			groupBox4.Text = "Scales";
			// 
			// cmb_tarverscale
			// 
			cmb_tarverscale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmb_tarverscale.ForeColor = System.Drawing.SystemColors.ControlText;
			cmb_tarverscale.FormatString = "N0";
			cmb_tarverscale.FormattingEnabled = true;
			cmb_tarverscale.Label = "Vertical scale";
			cmb_tarverscale.Location = new System.Drawing.Point(188, 41);
			cmb_tarverscale.Name = "cmb_tarverscale";
			cmb_tarverscale.OnlyFromList = false;
			cmb_tarverscale.Size = new System.Drawing.Size(62, 21);
			cmb_tarverscale.TabIndex = 1;
			cmb_tarverscale.Value = "";
			// 
			// cmb_tarhorscale
			// 
			cmb_tarhorscale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmb_tarhorscale.ForeColor = System.Drawing.SystemColors.ControlText;
			cmb_tarhorscale.FormatString = "N0";
			cmb_tarhorscale.FormattingEnabled = true;
			cmb_tarhorscale.Label = "Horizontal scale";
			cmb_tarhorscale.Location = new System.Drawing.Point(188, 18);
			cmb_tarhorscale.Name = "cmb_tarhorscale";
			cmb_tarhorscale.OnlyFromList = false;
			cmb_tarhorscale.Size = new System.Drawing.Size(62, 21);
			cmb_tarhorscale.TabIndex = 0;
			cmb_tarhorscale.Value = "";
			// 
			// Label6
			// 
			Label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Label6.AutoSize = true;
			Label6.ForeColor = System.Drawing.SystemColors.ControlText;
			Label6.Location = new System.Drawing.Point(168, 44);
			Label6.Name = "Label6";
			Label6.Size = new System.Drawing.Size(16, 13);
			Label6.Text = "1:";
			// 
			// Label5
			// 
			Label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			Label5.AutoSize = true;
			Label5.ForeColor = System.Drawing.SystemColors.ControlText;
			Label5.Location = new System.Drawing.Point(168, 21);
			Label5.Name = "Label5";
			Label5.Size = new System.Drawing.Size(16, 13);
			Label5.Text = "1:";
			// 
			// Label3
			// 
			Label3.AutoSize = true;
			Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			Label3.Location = new System.Drawing.Point(6, 44);
			Label3.Name = "Label3";
			Label3.Size = new System.Drawing.Size(70, 13);
			Label3.Text = "Vertical scale";
			// 
			// Label2
			// 
			Label2.AutoSize = true;
			Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			Label2.Location = new System.Drawing.Point(6, 21);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(82, 13);
			Label2.Text = "Horizontal scale";
			// 
			// Frame1
			// 
			Frame1.Controls.Add(dbl_taraxlen);
			Frame1.Controls.Add(Label22);
			Frame1.Controls.Add(int_max_axe_name_no);
			Frame1.Controls.Add(cmb_axename_separator);
			Frame1.Controls.Add(maxnoaxe);
			Frame1.Controls.Add(rdo_tog_cat_axe_name0);
			Frame1.Controls.Add(rdo_tog_cat_axe_name1);
			Frame1.ForeColor = System.Drawing.Color.Navy;
			Frame1.Location = new System.Drawing.Point(5, 307);
			Frame1.Name = "Frame1";
			Frame1.Size = new System.Drawing.Size(369, 135);
			Frame1.TabIndex = 20;
			Frame1.TabStop = false;
			Frame1.Text = "Axes";
			// 
			// dbl_taraxlen
			// 
			dbl_taraxlen.AllowNegative = false;
			dbl_taraxlen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			dbl_taraxlen.ForeColor = System.Drawing.SystemColors.ControlText;
			dbl_taraxlen.Label = "axis drawing length";
			dbl_taraxlen.Location = new System.Drawing.Point(298, 19);
			dbl_taraxlen.Name = "dbl_taraxlen";
			dbl_taraxlen.Size = new System.Drawing.Size(62, 20);
			dbl_taraxlen.TabIndex = 8;
			// 
			// Label22
			// 
			Label22.AutoSize = true;
			Label22.ForeColor = System.Drawing.SystemColors.ControlText;
			Label22.Location = new System.Drawing.Point(6, 22);
			Label22.Name = "Label22";
			Label22.Size = new System.Drawing.Size(136, 13);
			Label22.Text = "Minimum length of axes line";
			// 
			// int_max_axe_name_no
			// 
			int_max_axe_name_no.AllowNegative = false;
			int_max_axe_name_no.ForeColor = System.Drawing.SystemColors.ControlText;
			int_max_axe_name_no.Label = "number of axis";
			int_max_axe_name_no.Location = new System.Drawing.Point(101, 47);
			int_max_axe_name_no.Name = "int_max_axe_name_no";
			int_max_axe_name_no.Size = new System.Drawing.Size(62, 20);
			int_max_axe_name_no.TabIndex = 0;
			int_max_axe_name_no.ValueChanged += new ValueChangedEventHandler(int_max_axe_name_no_ValueChanged);
			// 
			// cmb_axename_separator
			// 
			cmb_axename_separator.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cmb_axename_separator.DropDownStyle = ComboBoxStyle.DropDownList;
			cmb_axename_separator.ForeColor = System.Drawing.SystemColors.ControlText;
			cmb_axename_separator.FormattingEnabled = true;
			cmb_axename_separator.Label = "Axe Separator";
			cmb_axename_separator.Location = new System.Drawing.Point(262, 79);
			cmb_axename_separator.Name = "cmb_axename_separator";
			cmb_axename_separator.Size = new System.Drawing.Size(100, 21);
			cmb_axename_separator.TabIndex = 2;
			// 
			// maxnoaxe
			// 
			maxnoaxe.AutoSize = true;
			maxnoaxe.ForeColor = System.Drawing.SystemColors.ControlText;
			maxnoaxe.Location = new System.Drawing.Point(6, 50);
			maxnoaxe.Name = "maxnoaxe";
			maxnoaxe.Size = new System.Drawing.Size(284, 13);
			maxnoaxe.Text = "Show maximum                               axes crossing one point";
			// 
			// rdo_tog_cat_axe_name0
			// 
			rdo_tog_cat_axe_name0.AllowNull = true;
			rdo_tog_cat_axe_name0.AutoSize = true;
			rdo_tog_cat_axe_name0.ForeColor = System.Drawing.SystemColors.ControlText;
			rdo_tog_cat_axe_name0.Label = "multiple axis";
			rdo_tog_cat_axe_name0.Location = new System.Drawing.Point(9, 106);
			rdo_tog_cat_axe_name0.Name = "rdo_tog_cat_axe_name0";
			rdo_tog_cat_axe_name0.Size = new System.Drawing.Size(171, 17);
			rdo_tog_cat_axe_name0.TabIndex = 3;
			rdo_tog_cat_axe_name0.TabStop = true;
			rdo_tog_cat_axe_name0.Text = "Put multiple axes names above";
			rdo_tog_cat_axe_name0.UseVisualStyleBackColor = true;
			// 
			// rdo_tog_cat_axe_name1
			// 
			rdo_tog_cat_axe_name1.AllowNull = true;
			rdo_tog_cat_axe_name1.AutoSize = true;
			rdo_tog_cat_axe_name1.ForeColor = System.Drawing.SystemColors.ControlText;
			rdo_tog_cat_axe_name1.Label = "Concatenate axis";
			rdo_tog_cat_axe_name1.Location = new System.Drawing.Point(9, 80);
			rdo_tog_cat_axe_name1.Name = "rdo_tog_cat_axe_name1";
			rdo_tog_cat_axe_name1.Size = new System.Drawing.Size(209, 17);
			rdo_tog_cat_axe_name1.TabIndex = 1;
			rdo_tog_cat_axe_name1.TabStop = true;
			rdo_tog_cat_axe_name1.Text = "Concatenate axes names by separator ";
			rdo_tog_cat_axe_name1.UseVisualStyleBackColor = true;
			rdo_tog_cat_axe_name1.CheckedChanged += new EventHandler(rdo_tog_cat_axe_name1_CheckedChanged);
			// 
			// pictureBox1
			// 
			pictureBox1.BackColor = System.Drawing.Color.Black;
			pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
			pictureBox1.Location = new System.Drawing.Point(380, 309);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(130, 133);
			pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 21;
			pictureBox1.TabStop = false;
			//
			//UCBeamDrafting
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			Controls.Add(pictureBox1);
			Controls.Add(Frame1);
			Controls.Add(groupBox3);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Controls.Add(groupBox11);
			Controls.Add(groupBox4);
			Name = "UCBeamDrafting";
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox11.ResumeLayout(false);
			groupBox11.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			Frame1.ResumeLayout(false);
			Frame1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
			ResumeLayout(false);
		}
		#endregion
	}
}
