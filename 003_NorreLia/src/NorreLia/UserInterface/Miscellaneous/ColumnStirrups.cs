/*
 * A settings dialog pairs each read-only rebar-count box (rows 3 to 15) with a drop-down of three
 * lateral-tie styles, and offers checkboxes for lozenge layouts and for engaging all longitudinal
 * bars. OnStart fills every style drop-down with the same three options. OnReady then runs the
 * "Apply to all" handler once, so the enabled state of rows 4–15 matches whatever value that
 * checkbox holds after the base form's OnReady. While "Apply to all" is checked, the row-3
 * drop-down is the only editable one, and its selection handler copies its value into rows 4–15.
 * The Help button opens a fixed help page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NorreLia.Application;
using NorreLia.Data;


namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// Dialog form whose controls are all created and placed in InitializeComponent, which the
    /// constructor calls.
    /// </summary>
    public class ColumnStirrups : Form
    {

        /// <summary>
        /// Stays null after construction, so Dispose only reaches base.Dispose unless something
        /// assigns it later.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CheckBox chk_fill_all_bar;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private IntBox int_NumBar4;
        private IntBox int_NumBar3;
        private Label lable2;
        private Label lable1;
        private CheckBox chk_app_all;
        private IntBox int_NumBar14;
        private IntBox int_NumBar13;
        private IntBox int_NumBar12;
        private IntBox int_NumBar11;
        private IntBox int_NumBar10;
        private IntBox int_NumBar9;
        private IntBox int_NumBar8;
        private IntBox int_NumBar7;
        private IntBox int_NumBar6;
        private IntBox int_NumBar5;
        /// <summary>
        /// Unlike rows 3–14, row 15's count box is a plain TextBox, though it is also read-only.
        /// </summary>
        private TextBox int_NumBar15;
        private ComboBox cmb_stirr3;
        private ComboBox cmb_stirr4;
        private ComboBox cmb_stirr15;
        private ComboBox cmb_stirr14;
        private ComboBox cmb_stirr13;
        private ComboBox cmb_stirr12;
        private ComboBox cmb_stirr11;
        private ComboBox cmb_stirr10;
        private ComboBox cmb_stirr9;
        private ComboBox cmb_stirr8;
        private ComboBox cmb_stirr7;
        private ComboBox cmb_stirr6;
        private ComboBox cmb_stirr5;
        private CheckBox chk_tog3x3;
        private ButtonCancel cancel;
        private ButtonOK close;        
        private Button help;
        private CheckBox chk_tog5x5;
        private CheckBox chk_tog4x5;
        private CheckBox chk_tog4x4;
        private CheckBox chk_tog3x5;
        private CheckBox chk_tog3x4;

        public ColumnStirrups() :base()
        {
            components = null;
            // Built from the product name plus a fixed suffix, so each product gets its own key
            // for these settings.
            DictionaryKey = Valdanex.ProductName.GetStringValue() + "_Setting_stirr";

            InitializeComponent();
        }

        #region UIEvent

        public override void OnReady()
        {
            base.OnReady();
            // The handler is called directly rather than waiting for a CheckedChanged event, so
            // the enabled states are correct before the user touches the checkbox.
            app_all_CheckedChanged(chk_app_all, new EventArgs());

        }

        public override void OnStart()
        {
            base.OnStart();
            // Every drop-down gets the same three items in the same order, so a value copied from
            // row 3 is always one that rows 4–15 also hold.
            object[] stirr = { "Crosstie", "Closed Stirrups", "Open Stirrups" };
            cmb_stirr3.Values.AddRange(stirr);
            cmb_stirr4.Values.AddRange(stirr);
            cmb_stirr5.Values.AddRange(stirr);
            cmb_stirr6.Values.AddRange(stirr);
            cmb_stirr7.Values.AddRange(stirr);
            cmb_stirr8.Values.AddRange(stirr);
            cmb_stirr9.Values.AddRange(stirr);
            cmb_stirr10.Values.AddRange(stirr);
            cmb_stirr11.Values.AddRange(stirr);
            cmb_stirr12.Values.AddRange(stirr);
            cmb_stirr13.Values.AddRange(stirr);
            cmb_stirr14.Values.AddRange(stirr);
            cmb_stirr15.Values.AddRange(stirr);
        }

        private void app_all_CheckedChanged(object sender, EventArgs e)
        {
            // Row 3 is never disabled here because it is the source that the other rows copy from.
            if (chk_app_all.Value)
            {                
                cmb_stirr4.Enabled = false;
                cmb_stirr5.Enabled = false;
                cmb_stirr6.Enabled = false;
                cmb_stirr7.Enabled = false;
                cmb_stirr8.Enabled = false;
                cmb_stirr9.Enabled = false;
                cmb_stirr10.Enabled = false;
                cmb_stirr11.Enabled = false;
                cmb_stirr12.Enabled = false;
                cmb_stirr13.Enabled = false;
                cmb_stirr14.Enabled = false;
                cmb_stirr15.Enabled = false;

            }
            else
            {                
                cmb_stirr4.Enabled = true;
                cmb_stirr5.Enabled = true;
                cmb_stirr6.Enabled = true;
                cmb_stirr7.Enabled = true;
                cmb_stirr8.Enabled = true;
                cmb_stirr9.Enabled = true;
                cmb_stirr10.Enabled = true;
                cmb_stirr11.Enabled = true;
                cmb_stirr12.Enabled = true;
                cmb_stirr13.Enabled = true;
                cmb_stirr14.Enabled = true;
                cmb_stirr15.Enabled = true;
            }
        }

        private void stirr3_SelectedIndexChanged(object sender, EventArgs e)
        {
            var _value = cmb_stirr3.Value;
            // With "Apply to all" off, a row-3 change affects only row 3. Turning the checkbox on
            // does not copy anything by itself; rows 4–15 pick up row 3's value only at its next
            // selection change.
            if (chk_app_all.Value)
            {
                cmb_stirr4.Value = _value;
                cmb_stirr5.Value = _value;
                cmb_stirr6.Value = _value;
                cmb_stirr7.Value = _value;
                cmb_stirr8.Value = _value;
                cmb_stirr9.Value = _value;
                cmb_stirr10.Value = _value;
                cmb_stirr11.Value = _value;
                cmb_stirr12.Value = _value;
                cmb_stirr13.Value = _value;
                cmb_stirr14.Value = _value;
                cmb_stirr15.Value = _value;

            }
        }

        private void fill_all_bar_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cancel_Click(object sender, EventArgs e)
        {

        }

        private void help_Click(object sender, EventArgs e)
        {
            // Opens the fixed page "Settings2.htm", whatever state the dialog is in.
            QuarelixHelp.Show(@"Settings2.htm");
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the container only when called from Dispose() and the container exists, then
        /// always lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Rows sit 26 px apart starting at y=56, so row n is at 56 + (n−3)·26; for example, row 15
        /// is at 56 + 12·26 = 368. Only cmb_stirr3 is wired to SelectedIndexChanged, which is what
        /// makes it the driver row.
        /// </summary>
        private void InitializeComponent()
        {
            this.chk_fill_all_bar = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.cmb_stirr15 = new ComboBox();
            this.cmb_stirr14 = new ComboBox();
            this.cmb_stirr13 = new ComboBox();
            this.cmb_stirr12 = new ComboBox();
            this.cmb_stirr11 = new ComboBox();
            this.cmb_stirr10 = new ComboBox();
            this.cmb_stirr9 = new ComboBox();
            this.cmb_stirr8 = new ComboBox();
            this.cmb_stirr7 = new ComboBox();
            this.cmb_stirr6 = new ComboBox();
            this.cmb_stirr5 = new ComboBox();
            this.cmb_stirr4 = new ComboBox();
            this.cmb_stirr3 = new ComboBox();
            this.int_NumBar15 = new TextBox();
            this.int_NumBar14 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar13 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar12 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar11 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar10 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar9 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar8 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar7 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar6 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar5 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar4 = new NorreLia.UserInterface.IntBox();
            this.int_NumBar3 = new NorreLia.UserInterface.IntBox();
            this.lable2 = new Label();
            this.lable1 = new Label();
            this.chk_app_all = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.chk_tog5x5 = new CheckBox();
            this.chk_tog4x5 = new CheckBox();
            this.chk_tog4x4 = new CheckBox();
            this.chk_tog3x5 = new CheckBox();
            this.chk_tog3x4 = new CheckBox();
            this.chk_tog3x3 = new CheckBox();
            this.cancel = new NorreLia.UserInterface.ButtonCancel();
            this.close = new NorreLia.UserInterface.ButtonOK();
            this.help = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chk_fill_all_bar
            // 
            this.chk_fill_all_bar.AllowNull = true;
            this.chk_fill_all_bar.AutoSize = true;
            this.chk_fill_all_bar.Location = new System.Drawing.Point(12, 12);
            this.chk_fill_all_bar.Name = "chk_fill_all_bar";
            this.chk_fill_all_bar.Size = new System.Drawing.Size(164, 17);
            this.chk_fill_all_bar.TabIndex = 0;
            this.chk_fill_all_bar.Text = "Engage all longitudinal rebars";
            this.chk_fill_all_bar.UseVisualStyleBackColor = true;
            this.chk_fill_all_bar.CheckedChanged += new System.EventHandler(this.fill_all_bar_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmb_stirr15);
            this.groupBox1.Controls.Add(this.cmb_stirr14);
            this.groupBox1.Controls.Add(this.cmb_stirr13);
            this.groupBox1.Controls.Add(this.cmb_stirr12);
            this.groupBox1.Controls.Add(this.cmb_stirr11);
            this.groupBox1.Controls.Add(this.cmb_stirr10);
            this.groupBox1.Controls.Add(this.cmb_stirr9);
            this.groupBox1.Controls.Add(this.cmb_stirr8);
            this.groupBox1.Controls.Add(this.cmb_stirr7);
            this.groupBox1.Controls.Add(this.cmb_stirr6);
            this.groupBox1.Controls.Add(this.cmb_stirr5);
            this.groupBox1.Controls.Add(this.cmb_stirr4);
            this.groupBox1.Controls.Add(this.cmb_stirr3);
            this.groupBox1.Controls.Add(this.int_NumBar15);
            this.groupBox1.Controls.Add(this.int_NumBar14);
            this.groupBox1.Controls.Add(this.int_NumBar13);
            this.groupBox1.Controls.Add(this.int_NumBar12);
            this.groupBox1.Controls.Add(this.int_NumBar11);
            this.groupBox1.Controls.Add(this.int_NumBar10);
            this.groupBox1.Controls.Add(this.int_NumBar9);
            this.groupBox1.Controls.Add(this.int_NumBar8);
            this.groupBox1.Controls.Add(this.int_NumBar7);
            this.groupBox1.Controls.Add(this.int_NumBar6);
            this.groupBox1.Controls.Add(this.int_NumBar5);
            this.groupBox1.Controls.Add(this.int_NumBar4);
            this.groupBox1.Controls.Add(this.int_NumBar3);
            this.groupBox1.Controls.Add(this.lable2);
            this.groupBox1.Controls.Add(this.lable1);
            this.groupBox1.Controls.Add(this.chk_app_all);
            this.groupBox1.Location = new System.Drawing.Point(12, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(289, 395);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Style";
            // 
            // cmb_stirr15
            // 
            this.cmb_stirr15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr15.FormattingEnabled = true;
            this.cmb_stirr15.Location = new System.Drawing.Point(148, 368);
            this.cmb_stirr15.Name = "cmb_stirr15";
            this.cmb_stirr15.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr15.TabIndex = 37;
            // 
            // cmb_stirr14
            // 
            this.cmb_stirr14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr14.FormattingEnabled = true;
            this.cmb_stirr14.Location = new System.Drawing.Point(148, 342);
            this.cmb_stirr14.Name = "cmb_stirr14";
            this.cmb_stirr14.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr14.TabIndex = 36;
            // 
            // cmb_stirr13
            // 
            this.cmb_stirr13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr13.FormattingEnabled = true;
            this.cmb_stirr13.Location = new System.Drawing.Point(148, 316);
            this.cmb_stirr13.Name = "cmb_stirr13";
            this.cmb_stirr13.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr13.TabIndex = 35;
            // 
            // cmb_stirr12
            // 
            this.cmb_stirr12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr12.FormattingEnabled = true;
            this.cmb_stirr12.Location = new System.Drawing.Point(148, 290);
            this.cmb_stirr12.Name = "cmb_stirr12";
            this.cmb_stirr12.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr12.TabIndex = 34;
            // 
            // cmb_stirr11
            // 
            this.cmb_stirr11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr11.FormattingEnabled = true;
            this.cmb_stirr11.Location = new System.Drawing.Point(148, 264);
            this.cmb_stirr11.Name = "cmb_stirr11";
            this.cmb_stirr11.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr11.TabIndex = 33;
            // 
            // cmb_stirr10
            // 
            this.cmb_stirr10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr10.FormattingEnabled = true;
            this.cmb_stirr10.Location = new System.Drawing.Point(148, 238);
            this.cmb_stirr10.Name = "cmb_stirr10";
            this.cmb_stirr10.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr10.TabIndex = 32;
            // 
            // cmb_stirr9
            // 
            this.cmb_stirr9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr9.FormattingEnabled = true;
            this.cmb_stirr9.Location = new System.Drawing.Point(148, 212);
            this.cmb_stirr9.Name = "cmb_stirr9";
            this.cmb_stirr9.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr9.TabIndex = 31;
            // 
            // cmb_stirr8
            // 
            this.cmb_stirr8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr8.FormattingEnabled = true;
            this.cmb_stirr8.Location = new System.Drawing.Point(148, 186);
            this.cmb_stirr8.Name = "cmb_stirr8";
            this.cmb_stirr8.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr8.TabIndex = 30;
            // 
            // cmb_stirr7
            // 
            this.cmb_stirr7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr7.FormattingEnabled = true;
            this.cmb_stirr7.Location = new System.Drawing.Point(148, 160);
            this.cmb_stirr7.Name = "cmb_stirr7";
            this.cmb_stirr7.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr7.TabIndex = 29;
            // 
            // cmb_stirr6
            // 
            this.cmb_stirr6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr6.FormattingEnabled = true;
            this.cmb_stirr6.Location = new System.Drawing.Point(148, 134);
            this.cmb_stirr6.Name = "cmb_stirr6";
            this.cmb_stirr6.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr6.TabIndex = 28;
            // 
            // cmb_stirr5
            // 
            this.cmb_stirr5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr5.FormattingEnabled = true;
            this.cmb_stirr5.Location = new System.Drawing.Point(148, 108);
            this.cmb_stirr5.Name = "cmb_stirr5";
            this.cmb_stirr5.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr5.TabIndex = 27;
            // 
            // cmb_stirr4
            // 
            this.cmb_stirr4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr4.FormattingEnabled = true;
            this.cmb_stirr4.Location = new System.Drawing.Point(148, 82);
            this.cmb_stirr4.Name = "cmb_stirr4";
            this.cmb_stirr4.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr4.TabIndex = 26;
            // 
            // cmb_stirr3
            // 
            this.cmb_stirr3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_stirr3.FormattingEnabled = true;
            this.cmb_stirr3.Location = new System.Drawing.Point(148, 56);
            this.cmb_stirr3.Name = "cmb_stirr3";
            this.cmb_stirr3.Size = new System.Drawing.Size(100, 21);
            this.cmb_stirr3.TabIndex = 23;
            this.cmb_stirr3.SelectedIndexChanged += new System.EventHandler(this.stirr3_SelectedIndexChanged);
            // 
            // int_NumBar15
            // 
            this.int_NumBar15.Location = new System.Drawing.Point(37, 368);
            this.int_NumBar15.Name = "int_NumBar15";
            this.int_NumBar15.ReadOnly = true;
            this.int_NumBar15.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar15.TabIndex = 19;
            // 
            // int_NumBar14
            // 
            this.int_NumBar14.Location = new System.Drawing.Point(37, 342);
            this.int_NumBar14.Name = "int_NumBar14";
            this.int_NumBar14.ReadOnly = true;
            this.int_NumBar14.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar14.TabIndex = 15;
            // 
            // int_NumBar13
            // 
            this.int_NumBar13.Location = new System.Drawing.Point(37, 316);
            this.int_NumBar13.Name = "int_NumBar13";
            this.int_NumBar13.ReadOnly = true;
            this.int_NumBar13.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar13.TabIndex = 14;
            // 
            // int_NumBar12
            // 
            this.int_NumBar12.Location = new System.Drawing.Point(37, 290);
            this.int_NumBar12.Name = "int_NumBar12";
            this.int_NumBar12.ReadOnly = true;
            this.int_NumBar12.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar12.TabIndex = 13;
            // 
            // int_NumBar11
            // 
            this.int_NumBar11.Location = new System.Drawing.Point(37, 264);
            this.int_NumBar11.Name = "int_NumBar11";
            this.int_NumBar11.ReadOnly = true;
            this.int_NumBar11.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar11.TabIndex = 12;
            // 
            // int_NumBar10
            // 
            this.int_NumBar10.Location = new System.Drawing.Point(37, 238);
            this.int_NumBar10.Name = "int_NumBar10";
            this.int_NumBar10.ReadOnly = true;
            this.int_NumBar10.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar10.TabIndex = 11;
            // 
            // int_NumBar9
            // 
            this.int_NumBar9.Location = new System.Drawing.Point(37, 212);
            this.int_NumBar9.Name = "int_NumBar9";
            this.int_NumBar9.ReadOnly = true;
            this.int_NumBar9.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar9.TabIndex = 10;
            // 
            // int_NumBar8
            // 
            this.int_NumBar8.Location = new System.Drawing.Point(37, 186);
            this.int_NumBar8.Name = "int_NumBar8";
            this.int_NumBar8.ReadOnly = true;
            this.int_NumBar8.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar8.TabIndex = 9;
            // 
            // int_NumBar7
            // 
            this.int_NumBar7.Location = new System.Drawing.Point(37, 160);
            this.int_NumBar7.Name = "int_NumBar7";
            this.int_NumBar7.ReadOnly = true;
            this.int_NumBar7.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar7.TabIndex = 8;
            // 
            // int_NumBar6
            // 
            this.int_NumBar6.Location = new System.Drawing.Point(37, 134);
            this.int_NumBar6.Name = "int_NumBar6";
            this.int_NumBar6.ReadOnly = true;
            this.int_NumBar6.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar6.TabIndex = 7;
            // 
            // int_NumBar5
            // 
            this.int_NumBar5.Location = new System.Drawing.Point(37, 108);
            this.int_NumBar5.Name = "int_NumBar5";
            this.int_NumBar5.ReadOnly = true;
            this.int_NumBar5.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar5.TabIndex = 6;
            // 
            // int_NumBar4
            // 
            this.int_NumBar4.Location = new System.Drawing.Point(37, 82);
            this.int_NumBar4.Name = "int_NumBar4";
            this.int_NumBar4.ReadOnly = true;
            this.int_NumBar4.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar4.TabIndex = 5;
            // 
            // int_NumBar3
            // 
            this.int_NumBar3.Location = new System.Drawing.Point(37, 56);
            this.int_NumBar3.Name = "int_NumBar3";
            this.int_NumBar3.ReadOnly = true;
            this.int_NumBar3.Size = new System.Drawing.Size(50, 20);
            this.int_NumBar3.TabIndex = 4;
            // 
            // lable2
            // 
            this.lable2.AutoSize = true;
            this.lable2.Location = new System.Drawing.Point(165, 40);
            this.lable2.Name = "lable2";
            this.lable2.Size = new System.Drawing.Size(66, 13);
            this.lable2.Text = "Stirrups style";
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(24, 40);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(88, 13);
            this.lable1.Text = "Number of rebars";
            // 
            // chk_app_all
            // 
            this.chk_app_all.AllowNull = true;
            this.chk_app_all.AutoSize = true;
            this.chk_app_all.Location = new System.Drawing.Point(7, 20);
            this.chk_app_all.Name = "chk_app_all";
            this.chk_app_all.Size = new System.Drawing.Size(77, 17);
            this.chk_app_all.TabIndex = 0;
            this.chk_app_all.Text = "Apply to all";
            this.chk_app_all.UseVisualStyleBackColor = true;
            this.chk_app_all.CheckedChanged += new System.EventHandler(this.app_all_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chk_tog5x5);
            this.groupBox2.Controls.Add(this.chk_tog4x5);
            this.groupBox2.Controls.Add(this.chk_tog4x4);
            this.groupBox2.Controls.Add(this.chk_tog3x5);
            this.groupBox2.Controls.Add(this.chk_tog3x4);
            this.groupBox2.Controls.Add(this.chk_tog3x3);
            this.groupBox2.Location = new System.Drawing.Point(307, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(137, 310);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Lozenge (if Applicable)";
            // 
            // chk_tog5x5
            // 
            this.chk_tog5x5.AllowNull = true;
            this.chk_tog5x5.AutoSize = true;
            this.chk_tog5x5.Location = new System.Drawing.Point(6, 135);
            this.chk_tog5x5.Name = "chk_tog5x5";
            this.chk_tog5x5.Size = new System.Drawing.Size(49, 17);
            this.chk_tog5x5.TabIndex = 5;
            this.chk_tog5x5.Text = "5 x 5";
            this.chk_tog5x5.UseVisualStyleBackColor = true;
            // 
            // chk_tog4x5
            // 
            this.chk_tog4x5.AllowNull = true;
            this.chk_tog4x5.AutoSize = true;
            this.chk_tog4x5.Location = new System.Drawing.Point(6, 112);
            this.chk_tog4x5.Name = "chk_tog4x5";
            this.chk_tog4x5.Size = new System.Drawing.Size(87, 17);
            this.chk_tog4x5.TabIndex = 4;
            this.chk_tog4x5.Text = "4 x 5 or 5 x 4";
            this.chk_tog4x5.UseVisualStyleBackColor = true;
            // 
            // chk_tog4x4
            // 
            this.chk_tog4x4.AllowNull = true;
            this.chk_tog4x4.AutoSize = true;
            this.chk_tog4x4.Location = new System.Drawing.Point(6, 89);
            this.chk_tog4x4.Name = "chk_tog4x4";
            this.chk_tog4x4.Size = new System.Drawing.Size(49, 17);
            this.chk_tog4x4.TabIndex = 3;
            this.chk_tog4x4.Text = "4 x 4";
            this.chk_tog4x4.UseVisualStyleBackColor = true;
            // 
            // chk_tog3x5
            // 
            this.chk_tog3x5.AllowNull = true;
            this.chk_tog3x5.AutoSize = true;
            this.chk_tog3x5.Location = new System.Drawing.Point(6, 66);
            this.chk_tog3x5.Name = "chk_tog3x5";
            this.chk_tog3x5.Size = new System.Drawing.Size(87, 17);
            this.chk_tog3x5.TabIndex = 2;
            this.chk_tog3x5.Text = "3 x 5 or 5 x 3";
            this.chk_tog3x5.UseVisualStyleBackColor = true;
            // 
            // chk_tog3x4
            // 
            this.chk_tog3x4.AllowNull = true;
            this.chk_tog3x4.AutoSize = true;
            this.chk_tog3x4.Location = new System.Drawing.Point(6, 43);
            this.chk_tog3x4.Name = "chk_tog3x4";
            this.chk_tog3x4.Size = new System.Drawing.Size(87, 17);
            this.chk_tog3x4.TabIndex = 1;
            this.chk_tog3x4.Text = "3 x 4 or 4 x 3";
            this.chk_tog3x4.UseVisualStyleBackColor = true;
            // 
            // chk_tog3x3
            // 
            this.chk_tog3x3.AllowNull = true;
            this.chk_tog3x3.AutoSize = true;
            this.chk_tog3x3.Location = new System.Drawing.Point(6, 20);
            this.chk_tog3x3.Name = "chk_tog3x3";
            this.chk_tog3x3.Size = new System.Drawing.Size(49, 17);
            this.chk_tog3x3.TabIndex = 0;
            this.chk_tog3x3.Text = "3 x 3";
            this.chk_tog3x3.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.Location = new System.Drawing.Point(338, 380);
            this.cancel.Name = "cancel";
            this.cancel.TabIndex = 3;
            this.cancel.UseVisualStyleBackColor = true;
            this.cancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // close
            // 
            this.close.Location = new System.Drawing.Point(338, 351);
            this.close.Name = "close";
            this.close.TabIndex = 4;
            this.close.UseVisualStyleBackColor = true;
            // 
            // help
            // 
            this.help.Location = new System.Drawing.Point(338, 409);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(75, 23);
            this.help.TabIndex = 5;
            this.help.Text = "Help";
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // ColumnStirrups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 447);
            this.Controls.Add(this.help);
            this.Controls.Add(this.close);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chk_fill_all_bar);
            this.Name = "ColumnStirrups";
            this.Text = "Lateral Reinforcement Style";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
