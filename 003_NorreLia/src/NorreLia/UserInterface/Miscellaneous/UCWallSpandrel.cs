/*
 * User control for choosing rebar sizes of wall spandrels. It has checked lists for flexural,
 * diagonal and vertical bars and a combo box for the stirrup size. OnReady fills all four from the
 * "barscat" parameter catalogue.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using NorreLia.Application;
using NorreLia.Data;
using NorreLia.UserInterface;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCWallSpandrel : UCBase
    {
        private IContainer components = null;
        private GroupBox groupBox18;
        private ComboBox cmb_diag_stirr_size;
        private Label lable29;
        private Label lable28;
        private Label lable27;
        private CheckedListBox chl_vertical_barsize;
        private CheckedListBox chl_diagonal_barsize;
        private CheckedListBox chl_flexural_barsize;
        private Label lable26;
        private Label lable25;
        private Label lable24;

        public UCWallSpandrel()
        {
            InitializeComponent();
        }

        public override void OnReady()
        {
            base.OnReady();

            // The lists are emptied first so that a repeated OnReady does not duplicate their
            // entries.
            chl_diagonal_barsize.Values.Clear();
            chl_flexural_barsize.Values.Clear();
            chl_vertical_barsize.Values.Clear();

            // Parameters must hold a Values object under "barscat". Otherwise the "as" cast yields
            // null and ToArray throws. Each control receives its own array copy of the same
            // catalogue.
            chl_diagonal_barsize.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            chl_flexural_barsize.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            chl_vertical_barsize.Values.AddRange((Parameters["barscat"] as Values).ToArray());
            cmb_diag_stirr_size.Values.AddRange((Parameters["barscat"] as Values).ToArray());
        }

        /// <summary>
        /// Adds nothing beyond the base behaviour.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();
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
            this.groupBox18 = new GroupBox();
            this.cmb_diag_stirr_size = new ComboBox();
            this.lable29 = new Label();
            this.lable28 = new Label();
            this.lable27 = new Label();
            this.chl_vertical_barsize = new NorreLia.UserInterface.CheckedListBox();
            this.chl_diagonal_barsize = new NorreLia.UserInterface.CheckedListBox();
            this.chl_flexural_barsize = new NorreLia.UserInterface.CheckedListBox();
            this.lable26 = new Label();
            this.lable25 = new Label();
            this.lable24 = new Label();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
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
            this.groupBox18.ForeColor = System.Drawing.Color.Navy;
            this.groupBox18.Location = new System.Drawing.Point(3, 3);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(505, 439);
            this.groupBox18.TabIndex = 11;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Reinforcement";
            // 
            // cmb_diag_stirr_size
            // 
            this.cmb_diag_stirr_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_diag_stirr_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmb_diag_stirr_size.FormattingEnabled = true;
            this.cmb_diag_stirr_size.Location = new System.Drawing.Point(165, 328);
            this.cmb_diag_stirr_size.Name = "cmb_diag_stirr_size";
            this.cmb_diag_stirr_size.Size = new System.Drawing.Size(56, 21);
            this.cmb_diag_stirr_size.TabIndex = 14;
            // 
            // lable29
            // 
            this.lable29.AutoSize = true;
            this.lable29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable29.Location = new System.Drawing.Point(13, 331);
            this.lable29.Name = "lable29";
            this.lable29.Size = new System.Drawing.Size(90, 13);
            this.lable29.Text = "Stirrups rebar size";
            // 
            // lable28
            // 
            this.lable28.AutoSize = true;
            this.lable28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable28.Location = new System.Drawing.Point(246, 35);
            this.lable28.Name = "lable28";
            this.lable28.Size = new System.Drawing.Size(240, 26);
            this.lable28.Text = "Horizontal rebars of spandrels will be set same as \r\nhorizontal rebars of piers.";
            // 
            // lable27
            // 
            this.lable27.AutoSize = true;
            this.lable27.BackColor = System.Drawing.Color.Transparent;
            this.lable27.ForeColor = System.Drawing.Color.DarkGreen;
            this.lable27.Location = new System.Drawing.Point(235, 19);
            this.lable27.Name = "lable27";
            this.lable27.Size = new System.Drawing.Size(52, 13);
            this.lable27.Text = "Attention:";
            // 
            // chl_vertical_barsize
            // 
            this.chl_vertical_barsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chl_vertical_barsize.FormattingEnabled = true;
            this.chl_vertical_barsize.Label = "Vertical Rebar Size";
            this.chl_vertical_barsize.Location = new System.Drawing.Point(165, 35);
            this.chl_vertical_barsize.Name = "chl_vertical_barsize";
            this.chl_vertical_barsize.Size = new System.Drawing.Size(56, 274);
            this.chl_vertical_barsize.TabIndex = 9;
            // 
            // chl_diagonal_barsize
            // 
            this.chl_diagonal_barsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chl_diagonal_barsize.FormattingEnabled = true;
            this.chl_diagonal_barsize.Label = "Diagonal Rebar Size";
            this.chl_diagonal_barsize.Location = new System.Drawing.Point(90, 35);
            this.chl_diagonal_barsize.Name = "chl_diagonal_barsize";
            this.chl_diagonal_barsize.Size = new System.Drawing.Size(56, 274);
            this.chl_diagonal_barsize.TabIndex = 8;
            // 
            // chl_flexural_barsize
            // 
            this.chl_flexural_barsize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chl_flexural_barsize.FormattingEnabled = true;
            this.chl_flexural_barsize.Label = "Flexure Rebar Size";
            this.chl_flexural_barsize.Location = new System.Drawing.Point(16, 35);
            this.chl_flexural_barsize.Name = "chl_flexural_barsize";
            this.chl_flexural_barsize.Size = new System.Drawing.Size(56, 274);
            this.chl_flexural_barsize.TabIndex = 7;
            // 
            // lable26
            // 
            this.lable26.AutoSize = true;
            this.lable26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable26.Location = new System.Drawing.Point(171, 19);
            this.lable26.Name = "lable26";
            this.lable26.Size = new System.Drawing.Size(42, 13);
            this.lable26.Text = "&Vertical";
            // 
            // lable25
            // 
            this.lable25.AutoSize = true;
            this.lable25.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable25.Location = new System.Drawing.Point(94, 19);
            this.lable25.Name = "lable25";
            this.lable25.Size = new System.Drawing.Size(49, 13);
            this.lable25.Text = "&Diagonal";
            // 
            // lable24
            // 
            this.lable24.AutoSize = true;
            this.lable24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lable24.Location = new System.Drawing.Point(25, 19);
            this.lable24.Name = "lable24";
            this.lable24.Size = new System.Drawing.Size(41, 13);
            this.lable24.Text = "&Flexure";
            // 
            // UCWallSpandrel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox18);
            this.Name = "UCWallSpandrel";
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
