/*
 * Keeps a rebar-drawing panel in step with Lisp symbols of the parent palette's document. OnLoad
 * fills the lists and reads each symbol into the control whose Tag names it. After that, every
 * check, selection or text change runs SendValueToLisp, which writes that control's value back
 * under the same Tag. The two buttons only evaluate Lisp expressions. All of this goes through the
 * palette reference, which only the internal constructor sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.AutoCAD.Colors;
using NorreLia.Civil;
using NorreLia.Data;
using Application = System.Windows.Forms.Application;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class DrawRebarUC : ToolPaletteUserControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DrawRebarToolPalette drawRebarToolPalette;
        private System.ComponentModel.IContainer components;
        private ComboBox cmb_quarelixRebarType;
        private Label label1;
        private CheckBox chk_quarelixStartHook;
        private CheckBox chk_quarelixEndHook;
        private Label label2;
        private Label label3;
        private ComboBox cmb_quarelixRebarScale;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ComboBox cmb_quarelixRebarLUnit;
        private Label label5;
        private IntBox dbl_quarelixRebarTime;
        private Label label4;
        private CheckBox chk_quarelixAskLeaderPos;
        private Button btn_DrawRebar;
        private DoubleBox dbl_quarelixVisHook;
        private Label label7;
        private Button btn_RegisterBar;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DrawRebarUC()
        {
            components = null;
            InitializeComponent();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawRebarUC(DrawRebarToolPalette parent)
        {
            components = null;
            InitializeComponent();
            // Every Lisp read and write in this class goes through this palette's Document, so it
            // must be set before OnLoad runs.
            DrawRebarToolPalette = parent;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The type names are taken from the first element of this list. That element must
            // itself be a List<object>, or the cast below throws.
            DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixRebarTypeList", out List<object> list);
            cmb_quarelixRebarLUnit.Values.AddRange(new string[] {"mm", "cm", "m"});
            cmb_quarelixRebarType.Values.AddRange(((List<object>)list[0]).ToArray());
            cmb_quarelixRebarScale.Values.AddRange(Assistant.ScaleList);
            // The type and unit boxes use DropDownList style, but the scale box is left editable
            // and has OnlyFromList cleared.
            cmb_quarelixRebarScale.OnlyFromList = false;
            dbl_quarelixVisHook.Value = DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixVisHook").ToDouble();
            dbl_quarelixRebarTime.Value = DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixRebarTime").ToInt();
            cmb_quarelixRebarLUnit.Value = (DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixRebarLUnit").ToString()); ;
            cmb_quarelixRebarType.Value = (DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixRebarType").ToString());
            cmb_quarelixRebarScale.Value = (DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixRebarScale").ToString());
            // Flags are stored as strings. Only "1" checks the box and any other value unchecks
            // it, which matches the "1" or "0" that SendValueToLisp writes.
            chk_quarelixAskLeaderPos.Value = (DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixAskLeaderPos").ToString()) == "1" ? true : false;
            chk_quarelixStartHook.Value = (DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixStartHook").ToString()) == "1" ? true : false;
            chk_quarelixEndHook.Value = (DrawRebarToolPalette.Document.Lisp.GetSymbol("quarelixEndHook").ToString()) == "1" ? true : false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnReady()
        {
            base.OnReady();
        }

        private DrawRebarToolPalette DrawRebarToolPalette
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.drawRebarToolPalette;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.drawRebarToolPalette = value;
            }
        }
        //Void Send Value
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SendValueToLisp(object sender)
        {
            string tag;
            // Dispatch is on the runtime type's simple name, so an instance of a subclass of these
            // controls matches no case and its change is not written.
            switch (sender.GetType().Name)
            {
                case nameof(CheckBox):
                    // Tag carries the Lisp symbol name set in InitializeComponent, for example
                    // "quarelixStartHook" for the start-hook box.
                    tag = (sender as CheckBox).Tag.ToString();
                    if ((sender as CheckBox).Value)
                        DrawRebarToolPalette.Document.Lisp.PutSymbol(tag, "1");
                    else DrawRebarToolPalette.Document.Lisp.PutSymbol(tag, "0");
                    return;
                case nameof(DoubleBox):
                    tag = (sender as DoubleBox).Tag.ToString();
                    // Numbers are passed as their values, not turned into "1" or "0" strings as
                    // check box states are.
                    DrawRebarToolPalette.Document.Lisp.PutSymbol(tag, (sender as DoubleBox).Value);
                    return;
                case nameof(IntBox):
                    tag = (sender as IntBox).Tag.ToString();
                    DrawRebarToolPalette.Document.Lisp.PutSymbol(tag, (sender as IntBox).Value);
                    return;
                case nameof(ComboBox):
                    tag = (sender as ComboBox).Tag.ToString();
                    DrawRebarToolPalette.Document.Lisp.PutSymbol(tag, (sender as ComboBox).Value);
                    return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chk_quarelixStartHook_CheckedChanged(object sender, EventArgs e)
        {
            // Shared handler wired to every check box, combo box and number box, despite its name.
            SendValueToLisp(sender);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_DrawRebar_Click(object sender, EventArgs e)
        {
            this.Focus();
            DrawRebarToolPalette.Document.Lisp.EvaluateLispExpression("sazedrawrebar", "");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_RegisterBar_Click(object sender, EventArgs e)
        {
            this.Focus();
            DrawRebarToolPalette.Document.Lisp.EvaluateLispExpression("quarelixRegbarToolpalette", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls built in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. Each editable one gets a Tag equal to its Lisp symbol name and
        /// has its change event routed to the shared handler, so a new setting needs both of these
        /// here and a matching read in OnLoad.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.cmb_quarelixRebarType = new ComboBox();
            this.label1 = new Label();
            this.chk_quarelixStartHook = new CheckBox();
            this.chk_quarelixEndHook = new CheckBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.cmb_quarelixRebarScale = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.dbl_quarelixVisHook = new NorreLia.UserInterface.DoubleBox();
            this.label7 = new Label();
            this.groupBox2 = new GroupBox();
            this.cmb_quarelixRebarLUnit = new ComboBox();
            this.label5 = new Label();
            this.dbl_quarelixRebarTime = new NorreLia.UserInterface.IntBox();
            this.label4 = new Label();
            this.chk_quarelixAskLeaderPos = new CheckBox();
            this.btn_DrawRebar = new Button();
            this.btn_RegisterBar = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_quarelixRebarType
            // 
            this.cmb_quarelixRebarType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_quarelixRebarType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_quarelixRebarType.FormattingEnabled = true;
            this.cmb_quarelixRebarType.Location = new System.Drawing.Point(6, 30);
            this.cmb_quarelixRebarType.Name = "cmb_quarelixRebarType";
            this.cmb_quarelixRebarType.Size = new System.Drawing.Size(212, 21);
            this.cmb_quarelixRebarType.TabIndex = 2;
            this.cmb_quarelixRebarType.Tag = "quarelixRebarType";
            this.cmb_quarelixRebarType.SelectedIndexChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.Text = "Rebar Type";
            // 
            // chk_quarelixStartHook
            // 
            this.chk_quarelixStartHook.AllowNull = true;
            this.chk_quarelixStartHook.AutoSize = true;
            this.chk_quarelixStartHook.Location = new System.Drawing.Point(11, 24);
            this.chk_quarelixStartHook.Name = "chk_quarelixStartHook";
            this.chk_quarelixStartHook.Size = new System.Drawing.Size(97, 17);
            this.chk_quarelixStartHook.TabIndex = 4;
            this.chk_quarelixStartHook.Tag = "quarelixStartHook";
            this.chk_quarelixStartHook.Text = "Add Start hook";
            this.chk_quarelixStartHook.UseVisualStyleBackColor = true;
            this.chk_quarelixStartHook.CheckedChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // chk_quarelixEndHook
            // 
            this.chk_quarelixEndHook.AllowNull = true;
            this.chk_quarelixEndHook.AutoSize = true;
            this.chk_quarelixEndHook.Location = new System.Drawing.Point(11, 47);
            this.chk_quarelixEndHook.Name = "chk_quarelixEndHook";
            this.chk_quarelixEndHook.Size = new System.Drawing.Size(94, 17);
            this.chk_quarelixEndHook.TabIndex = 5;
            this.chk_quarelixEndHook.Tag = "quarelixEndHook";
            this.chk_quarelixEndHook.Text = "Add End hook";
            this.chk_quarelixEndHook.UseVisualStyleBackColor = true;
            this.chk_quarelixEndHook.CheckedChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.Text = "Rebar length scale";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(110, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 13);
            this.label3.Text = "1:";
            // 
            // cmb_quarelixRebarScale
            // 
            this.cmb_quarelixRebarScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_quarelixRebarScale.FormattingEnabled = true;
            this.cmb_quarelixRebarScale.Location = new System.Drawing.Point(139, 48);
            this.cmb_quarelixRebarScale.Name = "cmb_quarelixRebarScale";
            this.cmb_quarelixRebarScale.Size = new System.Drawing.Size(67, 21);
            this.cmb_quarelixRebarScale.TabIndex = 9;
            this.cmb_quarelixRebarScale.Tag = "quarelixRebarScale";
            this.cmb_quarelixRebarScale.SelectedIndexChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.dbl_quarelixVisHook);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.chk_quarelixStartHook);
            this.groupBox1.Controls.Add(this.chk_quarelixEndHook);
            this.groupBox1.Location = new System.Drawing.Point(6, 66);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 111);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hook";
            // 
            // dbl_quarelixVisHook
            // 
            this.dbl_quarelixVisHook.AllowNegative = false;
            this.dbl_quarelixVisHook.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_quarelixVisHook.Label = "Visual hook length";
            this.dbl_quarelixVisHook.Location = new System.Drawing.Point(139, 70);
            this.dbl_quarelixVisHook.Name = "dbl_quarelixVisHook";
            this.dbl_quarelixVisHook.Size = new System.Drawing.Size(67, 20);
            this.dbl_quarelixVisHook.TabIndex = 14;
            this.dbl_quarelixVisHook.Tag = "quarelixVisHook";
            this.dbl_quarelixVisHook.TextChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(94, 13);
            this.label7.Text = "Visual hook length";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.cmb_quarelixRebarLUnit);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.dbl_quarelixRebarTime);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.chk_quarelixAskLeaderPos);
            this.groupBox2.Controls.Add(this.cmb_quarelixRebarScale);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(6, 183);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(212, 144);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Drafting";
            // 
            // cmb_quarelixRebarLUnit
            // 
            this.cmb_quarelixRebarLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_quarelixRebarLUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_quarelixRebarLUnit.FormattingEnabled = true;
            this.cmb_quarelixRebarLUnit.Location = new System.Drawing.Point(139, 75);
            this.cmb_quarelixRebarLUnit.Name = "cmb_quarelixRebarLUnit";
            this.cmb_quarelixRebarLUnit.Size = new System.Drawing.Size(67, 21);
            this.cmb_quarelixRebarLUnit.TabIndex = 16;
            this.cmb_quarelixRebarLUnit.Tag = "quarelixRebarLUnit";
            this.cmb_quarelixRebarLUnit.SelectedIndexChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 13);
            this.label5.Text = "Length unit";
            // 
            // dbl_quarelixRebarTime
            // 
            this.dbl_quarelixRebarTime.AllowNegative = false;
            this.dbl_quarelixRebarTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dbl_quarelixRebarTime.Label = "Time(s)";
            this.dbl_quarelixRebarTime.Location = new System.Drawing.Point(139, 102);
            this.dbl_quarelixRebarTime.Name = "dbl_quarelixRebarTime";
            this.dbl_quarelixRebarTime.Size = new System.Drawing.Size(67, 20);
            this.dbl_quarelixRebarTime.TabIndex = 13;
            this.dbl_quarelixRebarTime.Tag = "quarelixRebarTime";
            this.dbl_quarelixRebarTime.TextChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.Text = "Time(s)";
            // 
            // chk_quarelixAskLeaderPos
            // 
            this.chk_quarelixAskLeaderPos.AllowNull = true;
            this.chk_quarelixAskLeaderPos.AutoSize = true;
            this.chk_quarelixAskLeaderPos.Location = new System.Drawing.Point(11, 23);
            this.chk_quarelixAskLeaderPos.Name = "chk_quarelixAskLeaderPos";
            this.chk_quarelixAskLeaderPos.Size = new System.Drawing.Size(115, 17);
            this.chk_quarelixAskLeaderPos.TabIndex = 10;
            this.chk_quarelixAskLeaderPos.Tag = "quarelixAskLeaderPos";
            this.chk_quarelixAskLeaderPos.Text = "Ask leader position";
            this.chk_quarelixAskLeaderPos.UseVisualStyleBackColor = true;
            this.chk_quarelixAskLeaderPos.CheckedChanged += new System.EventHandler(this.chk_quarelixStartHook_CheckedChanged);
            // 
            // btn_DrawRebar
            // 
            this.btn_DrawRebar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DrawRebar.Location = new System.Drawing.Point(17, 333);
            this.btn_DrawRebar.Name = "btn_DrawRebar";
            this.btn_DrawRebar.Size = new System.Drawing.Size(195, 26);
            this.btn_DrawRebar.TabIndex = 12;
            this.btn_DrawRebar.Text = "Draw Rebar";
            this.btn_DrawRebar.UseVisualStyleBackColor = true;
            this.btn_DrawRebar.Click += new System.EventHandler(this.btn_DrawRebar_Click);
            // 
            // btn_RegisterBar
            // 
            this.btn_RegisterBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_RegisterBar.Location = new System.Drawing.Point(17, 365);
            this.btn_RegisterBar.Name = "btn_RegisterBar";
            this.btn_RegisterBar.Size = new System.Drawing.Size(195, 26);
            this.btn_RegisterBar.TabIndex = 14;
            this.btn_RegisterBar.Text = "Register Rebar";
            this.btn_RegisterBar.UseVisualStyleBackColor = true;
            this.btn_RegisterBar.Click += new System.EventHandler(this.btn_RegisterBar_Click);
            // 
            // DrawRebarUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn_RegisterBar);
            this.Controls.Add(this.btn_DrawRebar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmb_quarelixRebarType);
            this.Name = "DrawRebarUC";
            this.Size = new System.Drawing.Size(227, 433);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
