/*
 * Shows a tile for each installed AutoCAD release from 2010 to 2020. When a tile is clicked, it
 * writes a LISP script to the temp folder and starts an executable from that release's install
 * folder. Setting Description calls ShowInstalledVersions, which empties the table and re-adds
 * only the labels of releases the registry locator reports as installed. A re-added label is
 * enabled only when MatchesRegistryValue with Description returns true. Callers must set FileName,
 * SourceProg, LoadingCommand and dictionaryName before a tile is clicked, because LaunchProgram
 * reads them to build the script and the command line.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;
using System.IO;
using AutoCadInstallFinder;

namespace NorreLia.UserInterface
{
    public class AutoCADRun : UserControl
    {
        /// <summary>
        /// Public fields that LaunchProgram reads when a tile is clicked, so they must already hold
        /// their values by then.
        /// </summary>
        public string SourceProg;
        public string FileName;
        public string LoadingCommand;
        public string dictionaryName;
        /// <summary>
        /// Backing field for Description; ShowVersion reads it through the property getter.
        /// </summary>
        private string descriptionValue;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2010;
        private System.Windows.Forms.Label label2011;
        private System.Windows.Forms.Label label2017;
        private System.Windows.Forms.Label label2016;
        private System.Windows.Forms.Label label2015;
        private System.Windows.Forms.Label label2013;
        private System.Windows.Forms.Label label2012;
        private System.Windows.Forms.Label label2014;
        private System.Windows.Forms.Label label2018;
        private System.Windows.Forms.Label label2019;
        private System.Windows.Forms.Label label2020;

        public AutoCADRun()
        {
            InitializeComponent();
        }

        [Browsable(true)]
        [Category("Appearance")]
        [Description("The text displayed by the control.")]
        [EditorBrowsable(EditorBrowsableState.Always)]

        public string Description
        {
            get
            {
                return descriptionValue;
            }
            set
            {
                // The value is stored before the refresh, because ShowVersion reads Description to
                // decide each label's Enabled state.
                descriptionValue = value;
                ShowInstalledVersions();
            }
        }

        private void ShowInstalledVersions()
        {
            // Clearing first keeps repeated Description assignments from adding the same label
            // twice; labels are re-added newest release first, which sets their order in the
            // table.
            tableLayoutPanel1.Controls.Clear();

            ShowVersion(AutoCADS.AutoCAD2020, label2020);
            ShowVersion(AutoCADS.AutoCAD2019, label2019);
            ShowVersion(AutoCADS.AutoCAD2018, label2018);
            ShowVersion(AutoCADS.AutoCAD2017, label2017);
            ShowVersion(AutoCADS.AutoCAD2016, label2016);
            ShowVersion(AutoCADS.AutoCAD2015, label2015);
            ShowVersion(AutoCADS.AutoCAD2014, label2014);
            ShowVersion(AutoCADS.AutoCAD2013, label2013);
            ShowVersion(AutoCADS.AutoCAD2012, label2012);
            ShowVersion(AutoCADS.AutoCAD2011, label2011);
            ShowVersion(AutoCADS.AutoCAD2010, label2010);
        }

        private void ShowVersion(AutoCADS version, System.Windows.Forms.Label versionLabel)
        {
            // A release that is not installed gets no label in the table, so it cannot be clicked
            // from there.
            if (AutoCadRegistryLocator.IsAutoCadInstalled(version))
            {
                tableLayoutPanel1.Controls.Add(versionLabel);
                versionLabel.Enabled = AutoCadRegistryLocator.MatchesRegistryValue(version, "", "", Description);
            }
        }

        private void AutoCADControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Every label shares this handler and MouseLeave, so sender identifies which tile is
            // hovered.
            Control tile = sender as Control;
            tile.BackColor = Color.LightGray;
        }

        private void AutoCADControl_MouseLeave(object sender, EventArgs e)
        {
            Control tile = sender as Control;
            tile.BackColor = Color.Transparent;
        }

        private void LaunchProgram(string installFolder)
        {
            // If the project file is missing, nothing is written and nothing is launched.
            if (!File.Exists(FileName))
            {
                MessageBox.Show("The Project File item is wrong");
                return;
            }

            // GetTempPath returns a path ending in a separator, so plain concatenation yields a
            // valid file path; the same script file is overwritten on every launch.
            string tempDir = System.IO.Path.GetTempPath();

            string lispFileName = tempDir + "Launcher.lsp";

            StreamWriter scriptWriter = new StreamWriter(lispFileName);
            string fileArgument = "";
            // With a non-empty SourceProg, the project path goes into the script and fileArgument
            // stays empty. Otherwise the path is passed on the command line instead.
            if (SourceProg != "")
            {
                scriptWriter.WriteLine("(vlax-ldata-put (vlax-ldata-get \"" + dictionaryName + "" + SourceProg + "");
                // Replace runs on the whole line, turning for example C:\p\a.dwg into C:/p/a.dwg.
                scriptWriter.WriteLine(("(vlax-ldata-put (vlax-ldata-get \"" + dictionaryName + "" + FileName + "").Replace('\\', '/'));
            }
            else
            {
                fileArgument = FileName;
            }
            scriptWriter.WriteLine("");
            // LoadingCommand always goes last, after the blank line, in both branches.
            scriptWriter.WriteLine(LoadingCommand);
            // Closing flushes the script before the process starts, so the launched program reads
            // the complete file.
            scriptWriter.Close();
            // installFolder is the install folder read from the registry, and the executable name
            // is appended to it.
            Process.Start(installFolder + "\\" + "LanraRix.exe", "\"" + fileArgument.Replace('\\', '/') + "" + tempDir + "\\" + "\"");
            // Disposing the parent also disposes this control as one of its children, so no member
            // of it should be used after this line.
            Parent.Dispose();
        }

        private void pictureBoxAutoCAD2010_Click(object sender, EventArgs e)
        {
            // The registry value is used as the folder that holds the executable.
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2010);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2012_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2012);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2011_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2011);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2013_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2013);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2014_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2014);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2015_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2015);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2016_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2016);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2017_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2017);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2018_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2018);
            LaunchProgram(installFolder);
        }

        private void pictureBoxAutoCAD2019_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2019);
            LaunchProgram(installFolder);
        }

        /// <summary>
        /// Every click handler follows this same pattern, so supporting another release needs an
        /// enum value, a label, a handler wired to its Click event, and a ShowVersion call.
        /// </summary>
        private void pictureBoxAutoCAD2020_Click(object sender, EventArgs e)
        {
            string installFolder = AutoCadRegistryLocator.ReadInstallValue(AutoCADS.AutoCAD2020);
            LaunchProgram(installFolder);
        }

        protected override void Dispose(bool disposing)
        {
            // The labels are not in components; they are disposed by the base class as child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3-column, 3-row table and eleven 95 by 112 labels, each with its image above
        /// its text. Each label's Click goes to the handler for its own year, and all of them share
        /// the two hover handlers. The labels start as direct children of this control; ShowVersion
        /// later moves the installed ones into the table, which then places them by cell.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorreLia.UserInterface.AutoCADRun));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2010 = new System.Windows.Forms.Label();
            this.label2011 = new System.Windows.Forms.Label();
            this.label2017 = new System.Windows.Forms.Label();
            this.label2016 = new System.Windows.Forms.Label();
            this.label2015 = new System.Windows.Forms.Label();
            this.label2013 = new System.Windows.Forms.Label();
            this.label2012 = new System.Windows.Forms.Label();
            this.label2014 = new System.Windows.Forms.Label();
            this.label2018 = new System.Windows.Forms.Label();
            this.label2019 = new System.Windows.Forms.Label();
            this.label2020 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.17355F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.82645F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(352, 277);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // label2010
            // 
            this.label2010.Image = global::NorreLia.UserInterface.Properties.Resources.GetBackBitmap();
            this.label2010.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2010.Location = new System.Drawing.Point(338, 18);
            this.label2010.Name = "label2010";
            this.label2010.Size = new System.Drawing.Size(95, 112);
            this.label2010.Text = "";
            this.label2010.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2010.Click += new System.EventHandler(this.pictureBoxAutoCAD2010_Click);
            this.label2010.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2010.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2011
            // 
            this.label2011.Image = global::NorreLia.UserInterface.Properties.Resources.GetCancelBitmap();
            this.label2011.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2011.Location = new System.Drawing.Point(448, 15);
            this.label2011.Name = "label2011";
            this.label2011.Size = new System.Drawing.Size(95, 112);
            this.label2011.Text = "";
            this.label2011.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2011.Click += new System.EventHandler(this.pictureBoxAutoCAD2011_Click);
            this.label2011.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2011.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2017
            // 
            this.label2017.Image = global::NorreLia.UserInterface.Properties.Resources.GetOpenBitmap();
            this.label2017.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2017.Location = new System.Drawing.Point(347, 205);
            this.label2017.Name = "label2017";
            this.label2017.Size = new System.Drawing.Size(95, 112);
            this.label2017.Text = "";
            this.label2017.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2017.Click += new System.EventHandler(this.pictureBoxAutoCAD2017_Click);
            this.label2017.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2017.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2016
            // 
            this.label2016.Image = global::NorreLia.UserInterface.Properties.Resources.GetNextBitmap();
            this.label2016.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2016.Location = new System.Drawing.Point(379, 127);
            this.label2016.Name = "label2016";
            this.label2016.Size = new System.Drawing.Size(95, 112);
            this.label2016.Text = "";
            this.label2016.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2016.Click += new System.EventHandler(this.pictureBoxAutoCAD2016_Click);
            this.label2016.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2016.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2015
            // 
            this.label2015.Image = global::NorreLia.UserInterface.Properties.Resources.GetNextBitmap();
            this.label2015.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2015.Location = new System.Drawing.Point(347, 127);
            this.label2015.Name = "label2015";
            this.label2015.Size = new System.Drawing.Size(95, 112);
            this.label2015.Text = "";
            this.label2015.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2015.Click += new System.EventHandler(this.pictureBoxAutoCAD2015_Click);
            this.label2015.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2015.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2013
            // 
            this.label2013.Image = global::NorreLia.UserInterface.Properties.Resources.GetFinishBitmap();
            this.label2013.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2013.Location = new System.Drawing.Point(447, 15);
            this.label2013.Name = "label2013";
            this.label2013.Size = new System.Drawing.Size(95, 112);
            this.label2013.Text = "";
            this.label2013.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2013.Click += new System.EventHandler(this.pictureBoxAutoCAD2013_Click);
            this.label2013.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2013.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2012
            // 
            this.label2012.Image = ((System.Drawing.Image)(resources.GetObject("label2012.Image")));
            this.label2012.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2012.Location = new System.Drawing.Point(448, 127);
            this.label2012.Name = "label2012";
            this.label2012.Size = new System.Drawing.Size(95, 112);
            this.label2012.Text = "";
            this.label2012.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2012.Click += new System.EventHandler(this.pictureBoxAutoCAD2012_Click);
            this.label2012.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2012.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2014
            // 
            this.label2014.Image = global::NorreLia.UserInterface.Properties.Resources.GetNextBitmap();
            this.label2014.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2014.Location = new System.Drawing.Point(347, 15);
            this.label2014.Name = "label2014";
            this.label2014.Size = new System.Drawing.Size(95, 112);
            this.label2014.Text = "";
            this.label2014.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2014.Click += new System.EventHandler(this.pictureBoxAutoCAD2014_Click);
            this.label2014.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2014.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2018
            // 
            this.label2018.Image = global::NorreLia.UserInterface.Properties.Resources.GetOpenBitmap();
            this.label2018.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2018.Location = new System.Drawing.Point(500, 71);
            this.label2018.Name = "label2018";
            this.label2018.Size = new System.Drawing.Size(95, 112);
            this.label2018.Text = "";
            this.label2018.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2018.Click += new System.EventHandler(this.pictureBoxAutoCAD2018_Click);
            this.label2018.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2018.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2019
            // 
            this.label2019.Image = global::NorreLia.UserInterface.Properties.Resources.GetOpenBitmap();
            this.label2019.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2019.Location = new System.Drawing.Point(400, 71);
            this.label2019.Name = "label2019";
            this.label2019.Size = new System.Drawing.Size(95, 112);
            this.label2019.Text = "";
            this.label2019.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2019.Click += new System.EventHandler(this.pictureBoxAutoCAD2019_Click);
            this.label2019.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2019.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // label2020
            // 
            this.label2020.Image = global::NorreLia.UserInterface.Properties.Resources.GetOpenBitmap();
            this.label2020.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label2020.Location = new System.Drawing.Point(400, 71);
            this.label2020.Name = "label2020";
            this.label2020.Size = new System.Drawing.Size(95, 112);
            this.label2020.Text = "";
            this.label2020.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label2020.Click += new System.EventHandler(this.pictureBoxAutoCAD2020_Click);
            this.label2020.MouseLeave += new System.EventHandler(this.AutoCADControl_MouseLeave);
            this.label2020.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCADControl_MouseMove);
            // 
            // AutoCADRun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2020);
            this.Controls.Add(this.label2019);
            this.Controls.Add(this.label2018);
            this.Controls.Add(this.label2010);
            this.Controls.Add(this.label2017);
            this.Controls.Add(this.label2016);
            this.Controls.Add(this.label2015);
            this.Controls.Add(this.label2013);
            this.Controls.Add(this.label2012);
            this.Controls.Add(this.label2014);
            this.Controls.Add(this.label2011);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AutoCADRun";
            this.Size = new System.Drawing.Size(332, 254);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
