/*
 * Unlock prompt that shows the static request code read-only, lets the user copy it to the
 * clipboard, and takes a typed unlocking code. Pressing Unlock sets an OK result and hides the
 * form, so the caller can still read UnlockingCode.
 */
using System;
using System.Windows.Forms;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
	internal class QuarelixUnlockForm : Form
	{
        /// <summary>
        /// Static and shared by every instance. It must be set before OnRun, which copies it into
        /// the request box.
        /// </summary>
        public static string RequesetCode = "";
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnCopy;
        private TextBox txtReq;
        private Label label4;
        private TextBox txtUnlock;
        private Button btnUnlock;
        private PictureBox pictureBox1;
        private LineSeparator lineSeparator1;
        private ButtonClose buttonClose1;

        /// <summary>
        /// Reads the text box live, so it stays valid while the form is hidden and until it is
        /// disposed.
        /// </summary>
        public string UnlockingCode => txtUnlock.Text;

        public QuarelixUnlockForm()
        {
            components = null;
            InitializeComponent();
            // The title is built from the product name.
            this.Text = Application.Valdanex.ProductName.GetStringValue() + " Message";
        }

        public override void OnRun()
        {
            base.OnRun();

            txtReq.Value = RequesetCode;
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Copies the static value rather than the box text.
            System.Windows.Forms.Clipboard.SetText(RequesetCode);
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            this.DialogResult = UserInterface.DialogResult.OK;
            // Hide instead of Close keeps the form and its typed code available to the caller.
            this.Hide();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuarelixUnlockForm));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.btnCopy = new Button();
            this.txtReq = new NorreLia.UserInterface.TextBox();
            this.label4 = new Label();
            this.txtUnlock = new NorreLia.UserInterface.TextBox();
            this.btnUnlock = new Button();
            this.pictureBox1 = new PictureBox();
            this.lineSeparator1 = new NorreLia.UserInterface.LineSeparator();
            this.buttonClose1 = new NorreLia.UserInterface.ButtonClose();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(94, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(308, 26);
            this.label1.Text = "VALDANEX is locked.";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(94, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(350, 41);
            this.label2.Text = "Please send request code to NorreLia Group  for getting unlocking code";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(26, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 15);
            this.label3.Text = "Request Code";
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(369, 115);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // txtReq
            // 
            this.txtReq.Location = new System.Drawing.Point(29, 118);
            this.txtReq.Name = "txtReq";
            this.txtReq.ReadOnly = true;
            this.txtReq.Size = new System.Drawing.Size(334, 20);
            this.txtReq.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.Location = new System.Drawing.Point(26, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 15);
            this.label4.Text = "Unlocking Code";
            // 
            // txtUnlock
            // 
            this.txtUnlock.Location = new System.Drawing.Point(29, 170);
            this.txtUnlock.Name = "txtUnlock";
            this.txtUnlock.Size = new System.Drawing.Size(334, 20);
            this.txtUnlock.TabIndex = 9;
            // 
            // btnUnlock
            // 
            this.btnUnlock.Location = new System.Drawing.Point(369, 167);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new System.Drawing.Size(75, 23);
            this.btnUnlock.TabIndex = 10;
            this.btnUnlock.Text = "Unlock";
            this.btnUnlock.UseVisualStyleBackColor = true;
            this.btnUnlock.Click += new System.EventHandler(this.btnUnlock_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NorreLia.UserInterface.Resource.Lock1;
            this.pictureBox1.Location = new System.Drawing.Point(24, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(65, 67);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(29, 211);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Prefix = null;
            this.lineSeparator1.Size = new System.Drawing.Size(415, 2);
            // 
            // buttonClose1
            // 
            this.buttonClose1.Location = new System.Drawing.Point(369, 226);
            this.buttonClose1.Name = "buttonClose1";
            this.buttonClose1.TabIndex = 11;
            this.buttonClose1.UseVisualStyleBackColor = true;
            // 
            // QuarelixUnlockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CheckOnSubmit = false;
            this.ClientSize = new System.Drawing.Size(467, 261);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonClose1);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.txtUnlock);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtReq);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QuarelixUnlockForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
