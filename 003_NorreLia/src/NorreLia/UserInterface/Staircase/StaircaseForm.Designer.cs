using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using NorreLia.UserInterface;
namespace NorreLia.UserInterface.Staircase
{
    partial class StaircaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button removeFlight;
        private System.Windows.Forms.Button addFlight;
        private TreeView treeView_Properties;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label label2;
        internal UnitManager unitManager;
        internal TextBox textBox_StaircaseName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_StaircaseName = new TextBox();            
            this.addFlight = new System.Windows.Forms.Button();
            this.removeFlight = new System.Windows.Forms.Button();            
            this.treeView_Properties = new TreeView();
            this.buttonOK1 = new ButtonOK();
            this.buttonCancel1 = new ButtonCancel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.unitManager = new UnitManager();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 15);
            this.label1.Name = "label1";            
            this.label1.Size = new System.Drawing.Size(83, 13);            
            this.label1.Text = "Staircase name:";                        
            // 
            // textBox_StaircaseName
            // 
            this.textBox_StaircaseName.CharacterCasing = CharacterCasing.Upper;         
            this.textBox_StaircaseName.Label = "Staircase Name";
            this.textBox_StaircaseName.Location = new System.Drawing.Point(103, 12);
            this.textBox_StaircaseName.Name = "textBox_StaircaseName";
            this.textBox_StaircaseName.Size = new System.Drawing.Size(118, 20);
            this.textBox_StaircaseName.TabIndex = 1;            

            // addFlight
            // 
            this.addFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addFlight.Location = new System.Drawing.Point(99, 347);
            this.addFlight.Name = "addFlight";
            this.addFlight.Size = new System.Drawing.Size(25, 23);
            this.addFlight.TabIndex = 11;
            this.addFlight.Text = "+";
            this.addFlight.UseVisualStyleBackColor = true;
            this.addFlight.Click += new System.EventHandler(this.addFlight_Click_2);
            // 
            // removeFlight
            // 
            this.removeFlight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.removeFlight.Location = new System.Drawing.Point(130, 347);
            this.removeFlight.Name = "removeFlight";
            this.removeFlight.Size = new System.Drawing.Size(25, 23);
            this.removeFlight.TabIndex = 12;
            this.removeFlight.Text = "-";
            this.removeFlight.UseVisualStyleBackColor = true;
            this.removeFlight.Click += new System.EventHandler(this.button2_Click);
            // 
            // treeView_Properties
            // 
            this.treeView_Properties.AllowNull = true;
            this.treeView_Properties.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left);
            this.treeView_Properties.BackColor = SystemColors.Window;
            this.treeView_Properties.BorderStyle = BorderStyle.FixedSingle;
            this.treeView_Properties.HideSelection = false;
            this.treeView_Properties.Location = new Point(
            0xf, 60);
            this.treeView_Properties.Name = "treeView_Properties";            
            this.treeView_Properties.Size = new Size(
            140, 0x115);
            this.treeView_Properties.TabIndex = 0x21;            
            // 
            // buttonOK1
            // 
            this.buttonOK1.Location = new System.Drawing.Point(355, 347);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 35;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.Location = new System.Drawing.Point(436, 347);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.TabIndex = 36;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(517, 347);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 37;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // unitManager
            // 
            this.unitManager.FormattingEnabled = true;
            this.unitManager.Location = new System.Drawing.Point(517, 11);
            this.unitManager.Name = "unitManager";            
            this.unitManager.TabIndex = 38;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.Text = "Properties";
            // StaircaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 382);            
            this.Controls.Add(this.label2);
            this.Controls.Add(this.unitManager);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel1);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.treeView_Properties);
            this.Controls.Add(this.addFlight);
            this.Controls.Add(this.removeFlight);
            this.Controls.Add(this.textBox_StaircaseName);
            this.Controls.Add(this.label1);
            this.DialogResult = NorreLia.UserInterface.DialogResult.OK;
            this.Name = "StaircaseForm";
            this.ShowIcon = false;
            this.Text = "Staircase Properties";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
