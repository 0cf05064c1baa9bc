namespace NorreLia.UserInterface.Miscellaneous
{
    partial class Quarelix90StartUpForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // 
        // Quarelix90StartUpForm
        // 
        private RadioButton rdo_Etabs;
        private RadioButton rdo_Sap;
        private RadioButton rdo_Safe;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;

        private Label lbl_sourceProgram;
        private Label label1;
        private BrowseBox txt_SourceFilePath;
        private Button btn_help;
        private RadioButton rdo_AdvFoundation;
        private System.Windows.Forms.PictureBox pictureBox1;
        private LineSeparator lineSeparator2;
        private LineSeparator lineSeparator1;
        private LineSeparator lineSeparator3;
        private Label label2;
        private CheckBox chk_FastImport;
        private Label lbl_accessFile;
        private BrowseBox txt_sourceAccessfilePath;
        private Label lbl_FINote;
        private Label label3;
        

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quarelix90StartUpForm));
            this.rdo_Etabs = new RadioButton();
            this.rdo_Sap = new RadioButton();
            this.rdo_Safe = new RadioButton();
            
            this.buttonOK1 = new NorreLia.UserInterface.ButtonOK();
            this.buttonCancel1 = new NorreLia.UserInterface.ButtonCancel();
            
            this.lbl_sourceProgram = new Label();
            this.label1 = new Label();
            this.txt_SourceFilePath = new NorreLia.UserInterface.BrowseBox();
            this.btn_help = new Button();
            this.rdo_AdvFoundation = new RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lineSeparator2 = new NorreLia.UserInterface.LineSeparator();
            this.lineSeparator1 = new NorreLia.UserInterface.LineSeparator();
            this.lineSeparator3 = new NorreLia.UserInterface.LineSeparator();
            this.label2 = new Label();
            this.chk_FastImport = new CheckBox();
            this.lbl_accessFile = new Label();
            this.txt_sourceAccessfilePath = new NorreLia.UserInterface.BrowseBox();
            this.lbl_FINote = new Label();
            this.label3 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // rdo_Etabs
            // 
            this.rdo_Etabs.AllowNull = true;
            this.rdo_Etabs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rdo_Etabs.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Etabs.Image")));
            this.rdo_Etabs.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdo_Etabs.Location = new System.Drawing.Point(24, 79);
            this.rdo_Etabs.Name = "rdo_Etabs";
            this.rdo_Etabs.Size = new System.Drawing.Size(201, 41);
            this.rdo_Etabs.TabIndex = 0;
            this.rdo_Etabs.UseVisualStyleBackColor = true;
            this.rdo_Etabs.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdo_Sap
            // 
            this.rdo_Sap.AllowNull = true;
            this.rdo_Sap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rdo_Sap.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Sap.Image")));
            this.rdo_Sap.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdo_Sap.Location = new System.Drawing.Point(24, 136);
            this.rdo_Sap.Name = "rdo_Sap";
            this.rdo_Sap.Size = new System.Drawing.Size(201, 41);
            this.rdo_Sap.TabIndex = 1;
            this.rdo_Sap.UseVisualStyleBackColor = true;
            this.rdo_Sap.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // rdo_Safe
            // 
            this.rdo_Safe.AllowNull = true;
            this.rdo_Safe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rdo_Safe.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Safe.Image")));
            this.rdo_Safe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdo_Safe.Location = new System.Drawing.Point(24, 193);
            this.rdo_Safe.Name = "rdo_Safe";
            this.rdo_Safe.Size = new System.Drawing.Size(201, 41);
            this.rdo_Safe.TabIndex = 2;
            this.rdo_Safe.UseVisualStyleBackColor = true;
            this.rdo_Safe.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // buttonOK1
            // 
            this.buttonOK1.Location = new System.Drawing.Point(333, 285);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 5;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel1.Location = new System.Drawing.Point(414, 285);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.TabIndex = 6;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            // 
            // lbl_sourceProgram
            // 
            this.lbl_sourceProgram.AutoSize = true;
            this.lbl_sourceProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl_sourceProgram.Location = new System.Drawing.Point(239, 81);
            this.lbl_sourceProgram.Name = "lbl_sourceProgram";
            this.lbl_sourceProgram.Size = new System.Drawing.Size(94, 15);
            this.lbl_sourceProgram.Text = "ETABS .e2k File";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(497, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.Text = "Unit = kgf-m";
            // 
            // txt_SourceFilePath
            // 
            this.txt_SourceFilePath.Default = "";
            this.txt_SourceFilePath.Label = "";
            this.txt_SourceFilePath.Location = new System.Drawing.Point(242, 100);
            this.txt_SourceFilePath.Name = "txt_SourceFilePath";
            // 
            // 
            // 
            this.txt_SourceFilePath.OpenDialog.DefaultExt = "";
            this.txt_SourceFilePath.OpenDialog.FileName = "";
            this.txt_SourceFilePath.OpenDialog.Filter = "";
            this.txt_SourceFilePath.OpenDialog.Title = "";
            this.txt_SourceFilePath.Prefix = null;
            this.txt_SourceFilePath.Size = new System.Drawing.Size(328, 20);
            this.txt_SourceFilePath.TabIndex = 4;
            this.txt_SourceFilePath.Value = "";
            this.txt_SourceFilePath.ValueChanged += new ValueChangedEventHandler(this.browseBox1_ValueChanged);
            //
            // btn_help
            //
            this.btn_help.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_help.Location = new System.Drawing.Point(495, 285);
            this.btn_help.Name = "btn_help";
            this.btn_help.Size = new System.Drawing.Size(75, 23);
            this.btn_help.TabIndex = 7;
            this.btn_help.Text = "Help";
            this.btn_help.UseVisualStyleBackColor = true;
            this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
            //
            // rdo_AdvFoundation
            //
            this.rdo_AdvFoundation.AllowNull = true;
            this.rdo_AdvFoundation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.rdo_AdvFoundation.Image = ((System.Drawing.Image)(resources.GetObject("rdo_AdvFoundation.Image")));
            this.rdo_AdvFoundation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.rdo_AdvFoundation.Location = new System.Drawing.Point(24, 249);
            this.rdo_AdvFoundation.Name = "rdo_AdvFoundation";
            this.rdo_AdvFoundation.Size = new System.Drawing.Size(201, 47);
            this.rdo_AdvFoundation.TabIndex = 3;
            this.rdo_AdvFoundation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rdo_AdvFoundation.UseVisualStyleBackColor = true;

            //
            //pictureBox1
            //
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImageLocation = "";
            this.pictureBox1.Location = new System.Drawing.Point(24, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(550, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // lineSeparator2
            // 
            this.lineSeparator2.Location = new System.Drawing.Point(14, 124);
            this.lineSeparator2.Name = "lineSeparator2";
            this.lineSeparator2.Prefix = null;
            this.lineSeparator2.Size = new System.Drawing.Size(201, 2);
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(14, 179);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Prefix = null;
            this.lineSeparator1.Size = new System.Drawing.Size(201, 2);
            // 
            // lineSeparator3
            // 
            this.lineSeparator3.Location = new System.Drawing.Point(14, 236);
            this.lineSeparator3.Name = "lineSeparator3";
            this.lineSeparator3.Prefix = null;
            this.lineSeparator3.Size = new System.Drawing.Size(201, 2);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(232, 89);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 200);
            // 
            // chk_FastImport
            // 
            this.chk_FastImport.AllowNull = true;
            this.chk_FastImport.AutoSize = true;
            this.chk_FastImport.Location = new System.Drawing.Point(245, 148);
            this.chk_FastImport.Name = "chk_FastImport";
            this.chk_FastImport.Size = new System.Drawing.Size(78, 17);
            this.chk_FastImport.TabIndex = 13;
            this.chk_FastImport.Text = "Fast Import";
            this.chk_FastImport.UseVisualStyleBackColor = true;
            this.chk_FastImport.Visible = false;
            this.chk_FastImport.CheckedChanged += new System.EventHandler(this.rdo_CheckedChanged);
            // 
            // lbl_accessFile
            // 
            this.lbl_accessFile.AutoSize = true;
            this.lbl_accessFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl_accessFile.Location = new System.Drawing.Point(242, 170);
            this.lbl_accessFile.Name = "lbl_accessFile";
            this.lbl_accessFile.Size = new System.Drawing.Size(124, 15);
            this.lbl_accessFile.Text = "Access Database File";
            // 
            // txt_sourceAccessfilePath
            // 
            this.txt_sourceAccessfilePath.Default = "";
            this.txt_sourceAccessfilePath.Label = "";
            this.txt_sourceAccessfilePath.Location = new System.Drawing.Point(245, 196);
            this.txt_sourceAccessfilePath.Name = "txt_sourceAccessfilePath";
            // 
            // 
            // 
            this.txt_sourceAccessfilePath.OpenDialog.DefaultExt = "";
            this.txt_sourceAccessfilePath.OpenDialog.FileName = "";
            this.txt_sourceAccessfilePath.OpenDialog.Filter = "";
            this.txt_sourceAccessfilePath.OpenDialog.Title = "";
            this.txt_sourceAccessfilePath.Prefix = null;
            this.txt_sourceAccessfilePath.Size = new System.Drawing.Size(328, 20);
            this.txt_sourceAccessfilePath.TabIndex = 22;
            this.txt_sourceAccessfilePath.Value = "";
            // 
            // lbl_FINote
            // 
            this.lbl_FINote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl_FINote.ForeColor = System.Drawing.Color.Navy;
            this.lbl_FINote.Location = new System.Drawing.Point(239, 147);
            this.lbl_FINote.Name = "lbl_FINote";
            this.lbl_FINote.Padding = new System.Windows.Forms.Padding(4, 4, 4, 8);
            this.lbl_FINote.Size = new System.Drawing.Size(348, 112);
            this.lbl_FINote.Text = "\r\n* Fast Import feature is ONLY available in 2018 and higher versions of AutoCAD" +
    ".";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(494, 219);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 15);
            this.label3.Text = "Unit = kgf-cm";
            // 
            // Quarelix90StartUpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.buttonCancel1;
            this.ClientSize = new System.Drawing.Size(591, 320);
            this.Controls.Add(this.lbl_FINote);
            this.Controls.Add(this.txt_sourceAccessfilePath);
            this.Controls.Add(this.lbl_accessFile);
            this.Controls.Add(this.chk_FastImport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lineSeparator3);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.lineSeparator2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.rdo_AdvFoundation);
            this.Controls.Add(this.btn_help);
            this.Controls.Add(this.txt_SourceFilePath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_sourceProgram);
            this.Controls.Add(this.buttonCancel1);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.rdo_Safe);
            this.Controls.Add(this.rdo_Sap);
            this.Controls.Add(this.rdo_Etabs);
            this.Controls.Add(this.label3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Quarelix90StartUpForm";
            this.Text = "VALDANEX Startup";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
