using System;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public partial class SelectForm
    {
        #region Components

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new ButtonOK();
            this.btnCancel = new ButtonCancel();
            this.SelectGrid = new SelectGrid();
            this.btnCheckAll = new Button();
            this.btnUncheckAll = new Button();
            this.btnCheckSelected = new Button();
            this.btnUncheckSelected = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.SelectGrid)).BeginInit();
            this.SuspendLayout();
            this.btnOK.Location = new System.Drawing.Point(456, 340);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(537, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.SelectGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.SelectGrid.Location = new System.Drawing.Point(0, 0);
            this.SelectGrid.Name = "SelectGrid";
            this.SelectGrid.Size = new System.Drawing.Size(624, 334);
            this.SelectGrid.TabIndex = 0;
            this.btnCheckAll.Location = new System.Drawing.Point(360, 340);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnCheckAll.TabIndex = 1;
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Visible = false;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            this.btnUncheckAll.Location = new System.Drawing.Point(234, 340);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnUncheckAll.TabIndex = 2;
            this.btnUncheckAll.Text = "Uncheck All";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            this.btnCheckSelected.Location = new System.Drawing.Point(12, 340);
            this.btnCheckSelected.Name = "btnCheckSelected";
            this.btnCheckSelected.Size = new System.Drawing.Size(105, 23);
            this.btnCheckSelected.TabIndex = 5;
            this.btnCheckSelected.Text = "Check Selected";
            this.btnCheckSelected.UseVisualStyleBackColor = true;
            this.btnCheckSelected.Click += new System.EventHandler(this.btnCheckSelected_Click);
            this.btnUncheckSelected.Location = new System.Drawing.Point(123, 340);
            this.btnUncheckSelected.Name = "btnUncheckSelected";
            this.btnUncheckSelected.Size = new System.Drawing.Size(105, 23);
            this.btnUncheckSelected.TabIndex = 6;
            this.btnUncheckSelected.Text = "Uncheck Selected";
            this.btnUncheckSelected.UseVisualStyleBackColor = true;
            this.btnUncheckSelected.Click += new System.EventHandler(this.btnUncheckSelected_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 372);
            this.Controls.Add(this.btnUncheckSelected);
            this.Controls.Add(this.btnCheckSelected);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.SelectGrid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "SelectForm";
            ((System.ComponentModel.ISupportInitialize)(this.SelectGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private ButtonOK btnOK;
        private ButtonCancel btnCancel;
        public SelectGrid SelectGrid;
        private Button btnCheckAll;
        private Button btnUncheckAll;
        private Button btnCheckSelected;
        private Button btnUncheckSelected;
    }
}
