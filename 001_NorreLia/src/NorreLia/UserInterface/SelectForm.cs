using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// Dialog that pairs a SelectGrid with OK, Cancel and buttons that check or uncheck either
    /// every row or only the highlighted ones.
    /// </summary>
    public class SelectForm : FormBase
    {
        private System.ComponentModel.IContainer components = null;

        private ButtonOK Oktxt;
        private ButtonCancel cnclBtn;
        /// <summary>
        /// Public, so code outside the form can reach the grid's rows and check states.
        /// </summary>
        public SelectGrid SelectGrid;
        private Button btnChkAll;
        private Button btnUnchkAll;
        private Button btnChkSel;
        private Button btnUnchkSel;

        /// <summary>
        /// Each click handler forwards to the grid; the form holds no check state itself.
        /// </summary>
        private void ButtonChkAll_Click(object sender, EventArgs e)
        {
            SelectGrid.CheckAll();
        }

        private void ButtonUnchkAll_Click(object sender, EventArgs e)
        {
            SelectGrid.UnCheckAll();
        }

        private void ButtonChkSel_Click(object sender, EventArgs e)
        {
            SelectGrid.CheckSelected();
        }

        private void ButtonUnchkSel_Click(object sender, EventArgs e)
        {
            SelectGrid.UncheckSelected();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid docks to the top 334 of the 372-pixel client height, so the button row at y=340
        /// sits below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.Oktxt = new ButtonOK();
            this.cnclBtn = new ButtonCancel();
            this.SelectGrid = new SelectGrid();
            this.btnChkAll = new Button();
            this.btnUnchkAll = new Button();
            this.btnChkSel = new Button();
            this.btnUnchkSel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.SelectGrid)).BeginInit();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.Oktxt.Location = new System.Drawing.Point(456, 340);
            this.Oktxt.Name = "btnOK";
            this.Oktxt.TabIndex = 3;
            this.Oktxt.UseVisualStyleBackColor = true;
            //
            // ButtonCancel
            //
            this.cnclBtn.Location = new System.Drawing.Point(537, 340);
            this.cnclBtn.Name = "btnCancel";
            this.cnclBtn.TabIndex = 4;
            this.cnclBtn.UseVisualStyleBackColor = true;
            //
            // grid
            //
            this.SelectGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.SelectGrid.Location = new System.Drawing.Point(0, 0);
            this.SelectGrid.Name = "grid";
            this.SelectGrid.Size = new System.Drawing.Size(624, 334);
            this.SelectGrid.TabIndex = 0;
            //
            // ButtonCheckAll
            //
            this.btnChkAll.Location = new System.Drawing.Point(360, 340);
            this.btnChkAll.Name = "btnChkAll";
            this.btnChkAll.Size = new System.Drawing.Size(75, 23);
            this.btnChkAll.TabIndex = 1;
            this.btnChkAll.Text = "Select All";
            this.btnChkAll.UseVisualStyleBackColor = true;
            this.btnChkAll.Visible = false;
            this.btnChkAll.Click += new System.EventHandler(this.ButtonChkAll_Click);
            //
            // ButtonUncheckAll
            //
            this.btnUnchkAll.Location = new System.Drawing.Point(234, 340);
            this.btnUnchkAll.Name = "btnUnchkAll";
            this.btnUnchkAll.Size = new System.Drawing.Size(75, 23);
            this.btnUnchkAll.TabIndex = 2;
            this.btnUnchkAll.Text = "Deselect All";
            this.btnUnchkAll.UseVisualStyleBackColor = true;
            this.btnUnchkAll.Click += new System.EventHandler(this.ButtonUnchkAll_Click);
            //
            // ButtonCheckSelected
            //
            this.btnChkSel.Location = new System.Drawing.Point(12, 340);
            this.btnChkSel.Name = "btnChkSel";
            this.btnChkSel.Size = new System.Drawing.Size(105, 23);
            this.btnChkSel.TabIndex = 5;
            this.btnChkSel.Text= "Select Selected";
            this.btnChkSel.UseVisualStyleBackColor = true;
            this.btnChkSel.Click += new System.EventHandler(this.ButtonChkSel_Click);
            //
            // ButtonUncheckSelected
            //
            this.btnUnchkSel.Location = new System.Drawing.Point(123, 340);
            this.btnUnchkSel.Name = "btnUnchkSel";
            this.btnUnchkSel.Size = new System.Drawing.Size(105, 23);
            this.btnUnchkSel.TabIndex = 6;
            this.btnUnchkSel.Text = "Deselect Selected";
            this.btnUnchkSel.UseVisualStyleBackColor = true;
            this.btnUnchkSel.Click += new System.EventHandler(this.ButtonUnchkSel_Click);
            //
            //  SelectForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 372);
            this.Controls.Add(this.btnUnchkSel);
            this.Controls.Add(this.btnChkSel);
            this.Controls.Add(this.btnUnchkAll);
            this.Controls.Add(this.btnChkAll);
            this.Controls.Add(this.SelectGrid);
            this.Controls.Add(this.cnclBtn);
            this.Controls.Add(this.Oktxt);
            this.Name = "grid";
            ((System.ComponentModel.ISupportInitialize)(this.SelectGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
