/*
 * Drives a fixed-size dialog with four image radio buttons, a path box, a browse image and an
 * embedded AutoCADRun control. Each time a radio button's checked state changes, UpdateSelection
 * highlights the checked button, resets label1, FileFilter and SourceProgram, and copies its
 * settings into autoCADRun1. Clicking the browse image opens a file dialog that uses the current
 * FileFilter, and path changes are passed on to autoCADRun1.FileName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Autodesk.AutoCAD.Runtime;
using NorreLia.Application;
using NorreLia.UserInterface.LanraRixEXE.Properties;
using Color = System.Drawing.Color;

namespace NorreLia.UserInterface.LanraRixEXE
{
    public class LanrarixForm : System.Windows.Forms.Form
    {

        public LanrarixForm()
        {

            // InitializeComponent creates every control, so it must run before UpdateSelection
            // reads the radio buttons, label1 and autoCADRun1.
            InitializeComponent();

            UpdateSelection();
            radioButton1.Value = true;
        }

        /// <summary>
        /// FileFilter is read as the file dialog filter when the browse image is clicked, and
        /// SourceProgram is copied to autoCADRun1.SourceProg on every selection update.
        /// </summary>
        internal string FileFilter = null;
        internal string SourceProgram = null;
        /// <summary>
        /// Each button is tested on its own. A checked button gets a GhostWhite background and
        /// resets the label and both fields, while an unchecked one turns transparent. If none is
        /// checked, the fields keep their earlier values before autoCADRun1 is updated.
        /// </summary>
        private void UpdateSelection()
        {
            if (radioButton1.Checked)
            {
                label1.Text = "";
                radioButton1.BackColor = Color.GhostWhite;
                FileFilter = "";
                SourceProgram = "";
            }
            else
            {
                radioButton1.BackColor = Color.Transparent;
            }
            if (radioButton2.Checked)
            {
                label1.Text = "";
                radioButton2.BackColor = Color.GhostWhite;
                FileFilter = "";
                SourceProgram = "";
            }
            else
            {
                radioButton2.BackColor = Color.Transparent;
            }
            if (radioButton3.Checked)
            {
                label1.Text = "";
                radioButton3.BackColor = Color.GhostWhite;
                FileFilter = "";
                SourceProgram = "";
            }
            else
            {
                radioButton3.BackColor = Color.Transparent;
            }
            if (radioButton4.Checked)
            {
                label1.Text = "";
                radioButton4.BackColor = Color.GhostWhite;
                FileFilter = "";
                SourceProgram = "";
            }
            else
            {
                radioButton4.BackColor = Color.Transparent;
            }
            autoCADRun1.SourceProg = SourceProgram;
            autoCADRun1.LoadingCommand = "";
            autoCADRun1.dictionaryName = "";
            autoCADRun1.Description = "";
        }

        /// <summary>
        /// All four radio buttons are wired to this one handler, so any change reruns the whole
        /// update.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateSelection();
        }

        /// <summary>
        /// A new dialog is built on each click. Only an OK result copies the chosen file into
        /// PathTextBox, so cancelling leaves the path unchanged.
        /// </summary>
        private void BrowsePictureBox_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = NorreLia.Data.Extension.GetStringValue(NorreLia.Application.Valdanex.ProductName);
            openFileDialog.Filter = FileFilter;
            DialogResult result = openFileDialog.ShowDialog();
            if (result == UserInterface.DialogResult.OK)
            {
                PathTextBox.Value = openFileDialog.FileName;
            }
        }

        private void PathTextBox_ValueChanged(object sender, ValueChangedArgs e)
        {
            // Keeps autoCADRun1.FileName matched to the text box value.
            autoCADRun1.FileName = PathTextBox.Value;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LanrarixForm));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.browsePictureBox = new System.Windows.Forms.PictureBox();
            this.PathTextBox = new NorreLia.UserInterface.TextBox();
            this.radioButton1 = new NorreLia.UserInterface.RadioButton();
            this.radioButton3 = new NorreLia.UserInterface.RadioButton();
            this.radioButton2 = new NorreLia.UserInterface.RadioButton();
            this.radioButton4 = new NorreLia.UserInterface.RadioButton();
            this.autoCADRun1 = new AutoCADRun();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.PathTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(18, 73);
            this.tableLayoutPanel.Name = "CgoyKDIht";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(455, 28);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // browsePictureBox
            // 
            this.browsePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("XHTnT8qMr.BackgroundImage")));
            this.browsePictureBox.Location = new System.Drawing.Point(479, 76);
            this.browsePictureBox.Name = "XHTnT8qMr";
            this.browsePictureBox.Size = new System.Drawing.Size(88, 20);
            this.browsePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.browsePictureBox.TabIndex = 17;
            this.browsePictureBox.TabStop = false;
            this.browsePictureBox.Click += new System.EventHandler(this.BrowsePictureBox_Click);
            // 
            // PathTextBox
            // 
            this.PathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PathTextBox.Location = new System.Drawing.Point(209, 3);
            this.PathTextBox.Name = "textBox1";
            this.PathTextBox.Size = new System.Drawing.Size(243, 20);
            this.PathTextBox.TabIndex = 0;
            this.PathTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PathTextBox.ValueChanged += new NorreLia.UserInterface.ValueChangedEventHandler(this.PathTextBox_ValueChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AllowNull = true;
            this.radioButton1.Image = Properties.Resources.pen4;
            this.radioButton1.Location = new System.Drawing.Point(18, 144);
            this.radioButton1.Name = "NbIhFhW1F";
            this.radioButton1.Size = new System.Drawing.Size(203, 47);
            this.radioButton1.TabIndex = 30;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AllowNull = true;
            this.radioButton3.Image = Properties.Resources.seebeamspring;
            this.radioButton3.Location = new System.Drawing.Point(18, 256);
            this.radioButton3.Name = "IQcpc7RU2";
            this.radioButton3.Size = new System.Drawing.Size(203, 40);
            this.radioButton3.TabIndex = 28;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AllowNull = true;
            this.radioButton2.Image = Properties.Resources.small_SEEBEAM_SPRING_2_png;
            this.radioButton2.Location = new System.Drawing.Point(18, 198);
            this.radioButton2.Name = "g65Ol7WuX";
            this.radioButton2.Size = new System.Drawing.Size(203, 49);
            this.radioButton2.TabIndex = 29;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AllowNull = true;
            this.radioButton4.Image = Properties.Resources.zoom_in_tool_1;
            this.radioButton4.Location = new System.Drawing.Point(18, 302);
            this.radioButton4.Name = "dgHkUdUrA";
            this.radioButton4.Size = new System.Drawing.Size(203, 42);
            this.radioButton4.TabIndex = 27;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // autoCADRun1
            // 
            this.autoCADRun1.Description = "";
            this.autoCADRun1.Prefix = null;
            this.autoCADRun1.Location = new System.Drawing.Point(250, 139);
            this.autoCADRun1.Name = "autoCADRun1";
            this.autoCADRun1.Size = new System.Drawing.Size(332, 254);
            this.autoCADRun1.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.Text = ". . . . . . . . . . . . .";
            // 
            // LanrarixForm
            // 
            this.Name = "LanrarixForm";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(584, 405);
            this.Text = ".................................";
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LanrarixForm.BackgroundImage")));
            this.Controls.Add(this.autoCADRun1);
            this.Controls.Add(this.browsePictureBox);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("LanrarixForm.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox browsePictureBox;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        internal TextBox PathTextBox;
        private AutoCADRun autoCADRun1;

    }

}
