/*
 * Builds a beam-indexing settings panel with two radio options, a prefix box, a non-negative start
 * number and a distinguishing angle (zero allowed), above a picture loaded from resources.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace NorreLia.UserInterface.Miscellaneous
{
    public class UCBeamIndexing : UCBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox6;
        private IntBox int_beam_type_startat;
        private RadioButton rdo_tog_number2;
        private TextBox txt_beam_type_prefix;
        private RadioButton rdo_tog_number1;
        private Label Label10;
        private DoubleBox dbl_beam_angs;
        private Label Label9;
        private Label Label4;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private Label label1;

        public UCBeamIndexing()
        {
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// The constructor leaves components null and the layout code never assigns it, so only the
        /// base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every property is set, so the controls are not laid out
        /// again after each change.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBeamIndexing));
            groupBox6 = new GroupBox();
            label1 = new Label();
            int_beam_type_startat = new IntBox();
            rdo_tog_number2 = new RadioButton();
            txt_beam_type_prefix = new TextBox();
            rdo_tog_number1 = new RadioButton();
            Label10 = new Label();
            dbl_beam_angs = new DoubleBox();
            Label9 = new Label();
            Label4 = new Label();
            groupBox1 = new GroupBox();
            pictureBox1 = new PictureBox();
            groupBox6.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(this.label1);
            groupBox6.Controls.Add(int_beam_type_startat);
            groupBox6.Controls.Add(rdo_tog_number2);
            groupBox6.Controls.Add(txt_beam_type_prefix);
            groupBox6.Controls.Add(rdo_tog_number1);
            groupBox6.Controls.Add(Label10);
            groupBox6.Controls.Add(dbl_beam_angs);
            groupBox6.Controls.Add(Label9);
            groupBox6.Controls.Add(Label4);
            groupBox6.ForeColor = System.Drawing.Color.Navy;
            groupBox6.Location = new System.Drawing.Point(3, 3);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(505, 263);
            groupBox6.TabIndex = 11;
            groupBox6.TabStop = false;
            groupBox6.Text = "Beam Indexing";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            label1.ForeColor = System.Drawing.SystemColors.ControlText;
            label1.Location = new System.Drawing.Point(126, 122);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(26, 15);
            label1.Text = "(a):";
            // 
            // int_beam_type_startat
            // 
            int_beam_type_startat.AllowNegative = false;
            int_beam_type_startat.ForeColor = System.Drawing.SystemColors.ControlText;
            int_beam_type_startat.Label = "start at";
            int_beam_type_startat.Location = new System.Drawing.Point(434, 93);
            int_beam_type_startat.Name = "int_beam_type_startat";
            int_beam_type_startat.Size = new System.Drawing.Size(62, 20);
            int_beam_type_startat.TabIndex = 1;
            // 
            // rdo_tog_number2
            // 
            rdo_tog_number2.AllowNull = true;
            rdo_tog_number2.AutoSize = true;
            rdo_tog_number2.ForeColor = System.Drawing.SystemColors.ControlText;
            rdo_tog_number2.Label = "separately beam";
            rdo_tog_number2.Location = new System.Drawing.Point(9, 43);
            rdo_tog_number2.Name = "rdo_tog_number2";
            rdo_tog_number2.Size = new System.Drawing.Size(158, 17);
            rdo_tog_number2.TabIndex = 1;
            rdo_tog_number2.TabStop = true;
            rdo_tog_number2.Text = "Index each beam separately";
            rdo_tog_number2.UseVisualStyleBackColor = true;
            // 
            // txt_beam_type_prefix
            // 
            txt_beam_type_prefix.ForeColor = System.Drawing.SystemColors.ControlText;
            txt_beam_type_prefix.Label = "prefix";
            txt_beam_type_prefix.Location = new System.Drawing.Point(434, 67);
            txt_beam_type_prefix.Name = "txt_beam_type_prefix";
            txt_beam_type_prefix.Size = new System.Drawing.Size(62, 20);
            txt_beam_type_prefix.TabIndex = 0;
            // 
            // rdo_tog_number1
            // 
            rdo_tog_number1.AllowNull = true;
            rdo_tog_number1.AutoSize = true;
            rdo_tog_number1.ForeColor = System.Drawing.SystemColors.ControlText;
            rdo_tog_number1.Label = "similar beam";
            rdo_tog_number1.Location = new System.Drawing.Point(9, 19);
            rdo_tog_number1.Name = "rdo_tog_number1";
            rdo_tog_number1.Size = new System.Drawing.Size(162, 17);
            rdo_tog_number1.TabIndex = 0;
            rdo_tog_number1.TabStop = true;
            rdo_tog_number1.Text = "Index similar beams the same";
            rdo_tog_number1.UseVisualStyleBackColor = true;
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.ForeColor = System.Drawing.SystemColors.ControlText;
            Label10.Location = new System.Drawing.Point(9, 96);
            Label10.Name = "Label10";
            Label10.Size = new System.Drawing.Size(44, 13);
            Label10.Text = "Start at:";
            // 
            // dbl_beam_angs
            // 
            dbl_beam_angs.AllowNegative = false;
            dbl_beam_angs.AllowZero = true;
            dbl_beam_angs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            dbl_beam_angs.ForeColor = System.Drawing.SystemColors.ControlText;
            dbl_beam_angs.Label = "Beams distinguish angle";
            dbl_beam_angs.Location = new System.Drawing.Point(434, 120);
            dbl_beam_angs.Name = "dbl_beam_angs";
            dbl_beam_angs.Size = new System.Drawing.Size(62, 20);
            dbl_beam_angs.TabIndex = 2;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.ForeColor = System.Drawing.SystemColors.ControlText;
            Label9.Location = new System.Drawing.Point(9, 70);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(36, 13);
            Label9.Text = "Prefix:";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            Label4.Location = new System.Drawing.Point(9, 123);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(123, 13);
            Label4.Text = "Beams distinguish angle ";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(pictureBox1);
            groupBox1.Location = new System.Drawing.Point(3, 272);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(505, 170);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = System.Drawing.Color.Black;
            pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
            pictureBox1.Location = new System.Drawing.Point(12, 19);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(484, 141);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // UCBeamIndexing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(groupBox1);
            this.Controls.Add(groupBox6);
            this.Name = "UCBeamIndexing";
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            this.ResumeLayout(false);

        }
    }
}
