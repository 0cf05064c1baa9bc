/*
 * Offers the sample drawings found under the application's Samples folder, previews the selected
 * one, shows its description, and collects a name and folder for the new file. OnRun fills the
 * list once the form runs, tagging each item with its FileInfo and grouping it by the application
 * type named in its folder's Description file. Selecting an item sets SampleSource, paints the
 * native preview, shows the description and proposes the sample's file name. The two text handlers
 * keep TargetName and TargetDir in step with their boxes. The OK handler checks those three fields
 * and closes with OK, leaving them for the caller to read.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NorreLia.Application;
using NorreLia.UserInterface;
using NorreLia.Data;
using Color = System.Drawing.Color;

namespace NorreLia.UserInterface.Miscellaneous
{
	internal class Quarelix90StartUpFormEdu : Form
	{
        /// <summary>
        /// Full path of the selected sample. It is set only by the selection handler and stays
        /// empty until an item is picked.
        /// </summary>
        public string SampleSource;
        public string TargetDir;
        /// <summary>
        /// Whenever the name box changes, this gets ".dwg" appended if the typed name has no
        /// extension.
        /// </summary>
        public string TargetName;

        private IContainer components;
        private ButtonOK buttonOK1;
        private System.Windows.Forms.ListView lstSamples;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox dwgPickBox;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private TextBox txt_Location;
        private System.Windows.Forms.Button btnBrowse;
        private LineSeparator lineSeparator1;
        private System.Windows.Forms.TextBox txtName;

        public Quarelix90StartUpFormEdu()
        {
            SampleSource = "";
            TargetDir = "";
            TargetName = "";
            components = null;
            InitializeComponent();
            // The location box starts at the user's documents folder.
            txt_Location.Default = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        public override void OnRun()
        {
            base.OnRun();

            txtName.Text = "";

            // Keeps the picked sample highlighted while focus moves to the name box.
            lstSamples.HideSelection = false;

            DirectoryInfo dinfo = new DirectoryInfo(IO.Path.Combine(Application.Valdanex.Path, "Samples"));

            // A single icon, taken from the template drawing's associated icon, is reused for
            // every list item.
            Icon defaultIcon = Icon.ExtractAssociatedIcon(IO.Path.Combine(Application.Valdanex.Path, "template\\a01.dwg"));

            // These settings replace the designer's Tile view with large icons in groups.
            lstSamples.Sorting = System.Windows.Forms.SortOrder.Ascending;
            ImageList ilst = new ImageList();
            ilst.ImageSize = new Size(32, 32);
            lstSamples.SmallImageList = ilst;
            lstSamples.LargeImageList = ilst;

            lstSamples.View = System.Windows.Forms.View.LargeIcon;
            lstSamples.ShowGroups = true;

            // Subfolders are searched too. Each item is then grouped by the Description file that
            // sits next to that drawing.
            FileInfo[] arrFNames = dinfo.GetFiles("*.dwg", SearchOption.AllDirectories);
            lstSamples.Groups.Add("grpEtabs", "ETABS");
            lstSamples.Groups.Add("grpSap2000", "SAP2000");

            lstSamples.BeginUpdate();
            ListViewItem lstItem;
            foreach (FileInfo fi in arrFNames)
            {
                lstItem = new ListViewItem(fi.Name, 1);
                // The Description file has no extension. Its first line must hold at least 10
                // characters. From the 11th character on, the text is compared case-insensitively
                // with ETABS and SAP2000, and any other value leaves the item ungrouped.
                string descriptionFN = fi.DirectoryName + "\\Description";

                if (IO.File.Exists(descriptionFN))
                {
                    string[] descr = System.IO.File.ReadAllLines(descriptionFN);
                    string apptype = descr[0].Substring(10);

                    if (apptype.ToUpper() == "ETABS")
                        lstItem.Group = lstSamples.Groups["grpEtabs"];
                    else if (apptype.ToUpper() == "SAP2000")
                        lstItem.Group = lstSamples.Groups["grpSap2000"];
                }

                // Images are keyed by extension and added once, so every .dwg item shares one
                // entry.
                if (!ilst.Images.ContainsKey(fi.Extension))
                    ilst.Images.Add(fi.Extension, defaultIcon);

                lstItem.ImageKey = fi.Extension;
                lstSamples.Items.Add(lstItem);
                // The selection handler reads this FileInfo back to get the path, folder and name.
                lstItem.Tag = fi;

            }
            lstSamples.EndUpdate();
            // Sorts ascending by the item text, which is the file name.
            lstSamples.Sort();
        }

        /// <summary>
        /// Native export from acdb18.dll that takes a drawing path, a window handle and a color by
        /// reference. It is used to paint the preview into dwgPickBox.
        /// </summary>
        [DllImport("acdb18.dll", EntryPoint = "?acdbDisplayPreviewFromDwg@@YA_NPB_WPAXPBK@Z", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern bool DisplayPreviewFromDwg(string filename, IntPtr hwnd, ref int color);

        private void buttonOK1_Click(object sender, EventArgs e)
        {
            // Checked before the empty test, since an empty name has no invalid characters.
            // Example: "a/b" is rejected here.
            if (TargetName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                System.Windows.Forms.MessageBox.Show("Invalid File Name.");
                return;
            }

            if (string.IsNullOrEmpty(TargetName))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Name.");
                txtName.Focus();
                return;
            }

            if (string.IsNullOrEmpty(TargetDir))
            {
                System.Windows.Forms.MessageBox.Show("Invalid Location.");
                return;
            }

            if (lstSamples.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Nothing selected.");
                return;
            }

            // Saying No leaves the dialog open so the name or folder can be changed.
            if (IO.File.Exists(IO.Path.Combine(TargetDir, TargetName)))
            {
                System.Windows.Forms.DialogResult dres = System.Windows.Forms.MessageBox.Show("File name is existing. Do you want to continue overwrite it?", "Message", System.Windows.Forms.MessageBoxButtons.YesNo);
                if (dres == System.Windows.Forms.DialogResult.No)
                    return;
            }

            // CloseOnSubmit is false in the designer, so the form is closed here explicitly after
            // all checks pass.
            this.DialogResult = UserInterface.DialogResult.OK;
            this.Close();
        }

        private void Quarelix90StartUpFormEdu_Load(object sender, EventArgs e)
        {

        }

        private void lstSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstSamples.SelectedItems.Count != 0)
            {
                SampleSource = ((FileInfo)lstSamples.SelectedItems[0].Tag).FullName;
                string descriptionFN = ((FileInfo)lstSamples.SelectedItems[0].Tag).DirectoryName + "\\Description";

                if (IO.File.Exists(SampleSource))
                {
                    // Repaints the box to wipe the previous preview before the native call draws
                    // over it. The call's result is not used.
                    this.dwgPickBox.Refresh();
                    // A black background color, matching the box's BackColor.
                    int defcol = System.Drawing.ColorTranslator.ToWin32(Color.Black);
                    bool result = DisplayPreviewFromDwg(SampleSource, dwgPickBox.Handle, ref defcol);
                }

                if (IO.File.Exists(descriptionFN))
                {
                    txtDescription.Text = "";
                    string[] descr = System.IO.File.ReadAllLines(descriptionFN);
                    // The first line holds the application type used for grouping, so it is
                    // skipped and the rest is shown.
                    txtDescription.Lines = descr.Skip(1).ToArray();
                }
                // Setting the name raises txtName_TextChanged, which updates TargetName.
                txtName.Text = ((FileInfo)lstSamples.SelectedItems[0].Tag).Name;
            }
            else
            {
                // With nothing selected, the description and preview are cleared, but SampleSource
                // keeps its last value.
                txtDescription.Clear();
                this.dwgPickBox.Refresh();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbrowserDialog = new FolderBrowserDialog();
            fbrowserDialog.SelectedPath = TargetDir;
            fbrowserDialog.ShowNewFolderButton = true;
            System.Windows.Forms.DialogResult dres = fbrowserDialog.ShowDialog();

            if (dres == System.Windows.Forms.DialogResult.OK)
                txt_Location.Value = fbrowserDialog.SelectedPath;
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            TargetName = txtName.Text;
            // Example: "tower" becomes "tower.dwg", while "tower.v2" already has an extension and
            // stays as it is.
            if (!System.IO.Path.HasExtension(TargetName))
                TargetName = TargetName + ".dwg";
        }

        private void txtLocation_TextChanged(object sender, EventArgs e)
        {
            // The location box is read-only, so it changes only through its default or the Browse
            // dialog.
            TargetDir = txt_Location.Text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quarelix90StartUpFormEdu));
            this.buttonOK1 = new NorreLia.UserInterface.ButtonOK();
            this.lstSamples = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.dwgPickBox = new System.Windows.Forms.PictureBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txt_Location = new NorreLia.UserInterface.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lineSeparator1 = new NorreLia.UserInterface.LineSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dwgPickBox)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK1
            // 
            this.buttonOK1.Location = new System.Drawing.Point(542, 348);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 11;
            this.buttonOK1.UseVisualStyleBackColor = true;
            this.buttonOK1.Click += new System.EventHandler(this.buttonOK1_Click);
            // 
            // lstSamples
            // 
            this.lstSamples.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lstSamples.GridLines = true;
            this.lstSamples.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstSamples.Location = new System.Drawing.Point(15, 31);
            this.lstSamples.MultiSelect = false;
            this.lstSamples.Name = "lstSamples";
            this.lstSamples.ShowItemToolTips = true;
            this.lstSamples.Size = new System.Drawing.Size(356, 225);
            this.lstSamples.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lstSamples.TabIndex = 12;
            this.lstSamples.TileSize = new System.Drawing.Size(40, 40);
            this.lstSamples.UseCompatibleStateImageBehavior = false;
            this.lstSamples.View = System.Windows.Forms.View.Tile;
            this.lstSamples.SelectedIndexChanged += new System.EventHandler(this.lstSamples_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Recent Samples :";
            // 
            // dwgPickBox
            // 
            this.dwgPickBox.BackColor = System.Drawing.Color.Black;
            this.dwgPickBox.Location = new System.Drawing.Point(377, 31);
            this.dwgPickBox.Name = "dwgPickBox";
            this.dwgPickBox.Size = new System.Drawing.Size(240, 101);
            this.dwgPickBox.TabIndex = 15;
            this.dwgPickBox.TabStop = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(377, 138);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(240, 118);
            this.txtDescription.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 271);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 298);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Location";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(96, 268);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(440, 20);
            this.txtName.TabIndex = 19;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txt_Location
            // 
            this.txt_Location.Label = "Location";
            this.txt_Location.Location = new System.Drawing.Point(96, 294);
            this.txt_Location.Name = "txt_Location";
            this.txt_Location.ReadOnly = true;
            this.txt_Location.Size = new System.Drawing.Size(440, 20);
            this.txt_Location.TabIndex = 20;
            this.txt_Location.TextChanged += new System.EventHandler(this.txtLocation_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(542, 291);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 21;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(15, 336);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Prefix = null;
            this.lineSeparator1.Size = new System.Drawing.Size(602, 2);
            // 
            // Quarelix90StartUpFormEdu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 383);
            this.CloseOnSubmit = false;
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txt_Location);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.dwgPickBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstSamples);
            this.Controls.Add(this.buttonOK1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Quarelix90StartUpFormEdu";
            this.Text = "VALDANEX Startup (Educational)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Quarelix90StartUpFormEdu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dwgPickBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
