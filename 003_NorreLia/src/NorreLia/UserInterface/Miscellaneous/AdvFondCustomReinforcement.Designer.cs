using NorreLia.UserInterface;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace NorreLia.UserInterface.Miscellaneous
{
    public partial class AdvFondCustomReinforcement : AdvFondBaseForm
    {
        private IContainer components = null;
        private Label label1;
        private Button help;
        private ButtonOK close;
        private ButtonCancel cancel;
        private LineSeparator lineSeparator1;
        private Label label18;
        private ReadOnlyBox txt_slabTitles;
        private Button btn_AssignToSelected;
        private Button btn_Apply;
        private Label lbl_message;
        private Button btn_edit;
        public ComboBox cmb_FondSlabList;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorreLia.UserInterface.Miscellaneous.AdvFondCustomReinforcement));
            this.label1 = new Label();
            this.cmb_FondSlabList = new ComboBox();
            this.help = new Button();
            this.close = new ButtonOK();
            this.cancel = new ButtonCancel();
            this.lineSeparator1 = new NorreLia.UserInterface.LineSeparator();
            this.label18 = new Label();
            this.txt_slabTitles = new NorreLia.UserInterface.ReadOnlyBox();
            this.gv_Table = new Telerik.WinControls.UI.RadGridView();
            this.btn_AssignToSelected = new Button();
            this.btn_Apply = new Button();
            this.lbl_message = new Label();
            this.btn_edit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Table.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 17);
            this.label1.Text = "Current Foundation/Slab";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // cmb_FondSlabList
            // 
            this.cmb_FondSlabList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FondSlabList.FormattingEnabled = true;
            this.cmb_FondSlabList.Location = new System.Drawing.Point(159, 13);
            this.cmb_FondSlabList.Name = "cmb_FondSlabList";
            this.cmb_FondSlabList.Size = new System.Drawing.Size(121, 21);
            this.cmb_FondSlabList.TabIndex = 0;
            this.cmb_FondSlabList.SelectedIndexChanged += new System.EventHandler(this.cmb_slabs_SelectedIndexChanged);
            // 
            // help
            // 
            this.help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.help.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.help.Location = new System.Drawing.Point(645, 552);
            this.help.Name = "help";
            this.help.Size = new System.Drawing.Size(75, 23);
            this.help.TabIndex = 8;
            this.help.Text = "Help";
            this.help.UseCompatibleTextRendering = true;
            this.help.UseVisualStyleBackColor = true;
            this.help.Click += new System.EventHandler(this.help_Click);
            // 
            // close
            // 
            this.close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.close.Location = new System.Drawing.Point(483, 552);
            this.close.Name = "close";
            this.close.TabIndex = 6;
            this.close.UseCompatibleTextRendering = true;
            this.close.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cancel.Location = new System.Drawing.Point(564, 552);
            this.cancel.Name = "cancel";
            this.cancel.TabIndex = 7;
            this.cancel.UseCompatibleTextRendering = true;
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // lineSeparator1
            // 
            this.lineSeparator1.Location = new System.Drawing.Point(14, 544);
            this.lineSeparator1.Name = "lineSeparator1";
            this.lineSeparator1.Prefix = null;
            this.lineSeparator1.Size = new System.Drawing.Size(705, 2);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(505, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(26, 17);
            this.label18.Text = "Title";
            this.label18.UseCompatibleTextRendering = true;
            // 
            // txt_slabTitles
            // 
            this.txt_slabTitles.Location = new System.Drawing.Point(538, 13);
            this.txt_slabTitles.Name = "txt_slabTitles";
            this.txt_slabTitles.Size = new System.Drawing.Size(179, 20);
            // 
            // gv_Table
            // 
            this.gv_Table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gv_Table.AutoScroll = true;
            this.gv_Table.BackColor = System.Drawing.SystemColors.Control;
            this.gv_Table.Cursor = System.Windows.Forms.Cursors.Default;
            this.gv_Table.EnableFastScrolling = true;
            this.gv_Table.EnterKeyMode = Telerik.WinControls.UI.RadGridViewEnterKeyMode.EnterMovesToNextCell;
            this.gv_Table.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gv_Table.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gv_Table.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gv_Table.Location = new System.Drawing.Point(15, 63);
            // 
            // 
            // 
            this.gv_Table.MasterTemplate.AllowAddNewRow = false;
            this.gv_Table.MasterTemplate.AllowDeleteRow = false;
            this.gv_Table.MasterTemplate.AllowEditRow = false;
            this.gv_Table.MasterTemplate.AllowRowResize = false;
            this.gv_Table.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.gv_Table.MasterTemplate.MultiSelect = true;
            this.gv_Table.MasterTemplate.ShowGroupedColumns = true;
            this.gv_Table.MasterTemplate.ShowRowHeaderColumn = false;
            this.gv_Table.Name = "gv_Table";
            this.gv_Table.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gv_Table.Size = new System.Drawing.Size(702, 434);
            this.gv_Table.TabIndex = 3;
            this.gv_Table.Text = "radGridView1";
            this.gv_Table.SelectionChanged += new System.EventHandler(this.gv_Table_SelectionChanged);
            this.gv_Table.DoubleClick += new System.EventHandler(this.gv_Table_DoubleClick);
            // 
            // btn_AssignToSelected
            // 
            this.btn_AssignToSelected.Location = new System.Drawing.Point(12, 552);
            this.btn_AssignToSelected.Name = "btn_AssignToSelected";
            this.btn_AssignToSelected.Size = new System.Drawing.Size(143, 23);
            this.btn_AssignToSelected.TabIndex = 4;
            this.btn_AssignToSelected.Text = "Change selected rows";
            this.btn_AssignToSelected.UseVisualStyleBackColor = true;
            this.btn_AssignToSelected.Visible = false;
            this.btn_AssignToSelected.Click += new System.EventHandler(this.btn_AssignToSelected_Click);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Apply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Apply.Location = new System.Drawing.Point(402, 552);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(75, 23);
            this.btn_Apply.TabIndex = 5;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseCompatibleTextRendering = true;
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // lbl_message
            // 
            this.lbl_message.AutoEllipsis = true;
            this.lbl_message.AutoSize = true;
            this.lbl_message.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lbl_message.ForeColor = System.Drawing.Color.Black;
            this.lbl_message.Location = new System.Drawing.Point(599, 515);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(0, 16);
            this.lbl_message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_message.UseCompatibleTextRendering = true;
            // 
            // btn_edit
            // 
            this.btn_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_edit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_edit.Location = new System.Drawing.Point(15, 508);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(94, 23);
            this.btn_edit.TabIndex = 50;
            this.btn_edit.Text = "Edit Table";
            this.btn_edit.UseCompatibleTextRendering = true;
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // AdvFondCustomReinforcement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(732, 587);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.btn_AssignToSelected);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.gv_Table);
            this.Controls.Add(this.txt_slabTitles);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lineSeparator1);
            this.Controls.Add(this.help);
            this.Controls.Add(this.close);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.cmb_FondSlabList);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AdvFondCustomReinforcement";
            this.Text = "Strips Reinforcement Panel";
            ((System.ComponentModel.ISupportInitialize)(this.gv_Table.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_Table)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
