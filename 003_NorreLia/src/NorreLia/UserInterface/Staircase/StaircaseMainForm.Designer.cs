using System.Windows.Forms;

namespace NorreLia.UserInterface.Staircase
{
    partial class StaircaseMainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new GroupBox();
            this.checkBox_ForFirstStory = new CheckBox();
            this.combo_addNewStaircase = new ComboBox();
            this.button_Delete = new Button();
            this.button_ModifyShow = new Button();
            this.button_AddCopy = new Button();
            this.groupBox2 = new GroupBox();
            this.listBox_staircaseList = new ListBox();
            this.groupBox3 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.button_DrawSection = new Button();
            this.comboBox_SectionScale = new ComboBox();
            this.comboBox_planScale = new ComboBox();
            this.button_DrawPlan = new Button();
            this.buttonOK1 = new ButtonOK();
            this.buttonCancel1 = new ButtonCancel();
            this.button_help = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_ForFirstStory);
            this.groupBox1.Controls.Add(this.combo_addNewStaircase);
            this.groupBox1.Controls.Add(this.button_Delete);
            this.groupBox1.Controls.Add(this.button_ModifyShow);
            this.groupBox1.Controls.Add(this.button_AddCopy);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(181, 197);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Click to:";
            // 
            // checkBox_ForFirstStory
            // 
            this.checkBox_ForFirstStory.AllowNull = true;
            this.checkBox_ForFirstStory.AutoSize = true;
            this.checkBox_ForFirstStory.Location = new System.Drawing.Point(18, 19);
            this.checkBox_ForFirstStory.Name = "checkBox_ForFirstStory";
            this.checkBox_ForFirstStory.Size = new System.Drawing.Size(85, 17);
            this.checkBox_ForFirstStory.TabIndex = 9;
            this.checkBox_ForFirstStory.Text = "For first story";
            this.checkBox_ForFirstStory.UseVisualStyleBackColor = true;
            // 
            // combo_addNewStaircase
            // 
            this.combo_addNewStaircase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_addNewStaircase.FormattingEnabled = true;
            this.combo_addNewStaircase.Label = "Add New Staircase";
            this.combo_addNewStaircase.Location = new System.Drawing.Point(18, 42);
            this.combo_addNewStaircase.Name = "combo_addNewStaircase";
            this.combo_addNewStaircase.Size = new System.Drawing.Size(147, 21);
            this.combo_addNewStaircase.TabIndex = 8;
            this.combo_addNewStaircase.SelectionChangeCommitted += new System.EventHandler(this.addNewStaircase_TextUpdate);
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(18, 156);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(147, 23);
            this.button_Delete.TabIndex = 7;
            this.button_Delete.Text = "Delete";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // button_ModifyShow
            // 
            this.button_ModifyShow.Location = new System.Drawing.Point(18, 118);
            this.button_ModifyShow.Name = "button_ModifyShow";
            this.button_ModifyShow.Size = new System.Drawing.Size(147, 23);
            this.button_ModifyShow.TabIndex = 6;
            this.button_ModifyShow.Text = "Modify / Show";
            this.button_ModifyShow.UseVisualStyleBackColor = true;
            this.button_ModifyShow.Click += new System.EventHandler(this.button3_Click);
            // 
            // button_AddCopy
            // 
            this.button_AddCopy.Location = new System.Drawing.Point(18, 80);
            this.button_AddCopy.Name = "button_AddCopy";
            this.button_AddCopy.Size = new System.Drawing.Size(147, 23);
            this.button_AddCopy.TabIndex = 5;
            this.button_AddCopy.Text = "Add Copy";
            this.button_AddCopy.UseVisualStyleBackColor = true;
            this.button_AddCopy.Click += new System.EventHandler(this.button_AddCopy_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listBox_staircaseList);
            this.groupBox2.Location = new System.Drawing.Point(199, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(142, 197);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "List of Staircases";
            // 
            // listBox_staircaseList
            // 
            this.listBox_staircaseList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listBox_staircaseList.FormattingEnabled = true;
            this.listBox_staircaseList.Label = "List of Staircases";
            this.listBox_staircaseList.Location = new System.Drawing.Point(16, 19);
            this.listBox_staircaseList.Name = "listBox_staircaseList";
            this.listBox_staircaseList.SingleValue = null;
            this.listBox_staircaseList.Size = new System.Drawing.Size(112, 160);
            this.listBox_staircaseList.TabIndex = 5;
            this.listBox_staircaseList.ValueChanged += new ValueChangedEventHandler(this.listBox_staircaseList_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.button_DrawSection);
            this.groupBox3.Controls.Add(this.comboBox_SectionScale);
            this.groupBox3.Controls.Add(this.comboBox_planScale);
            this.groupBox3.Controls.Add(this.button_DrawPlan);
            this.groupBox3.Location = new System.Drawing.Point(347, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(189, 197);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Detailing";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.Text = "Section scale  1:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.Text = "Layout scale   1:";
            // 
            // button_DrawSection
            // 
            this.button_DrawSection.Location = new System.Drawing.Point(16, 156);
            this.button_DrawSection.Name = "button_DrawSection";
            this.button_DrawSection.Size = new System.Drawing.Size(156, 23);
            this.button_DrawSection.TabIndex = 9;
            this.button_DrawSection.Text = "Draw Section";
            this.button_DrawSection.UseVisualStyleBackColor = true;
            this.button_DrawSection.Click += new System.EventHandler(this.Action_button_Click);
            // 
            // comboBox_SectionScale
            // 
            this.comboBox_SectionScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SectionScale.FormattingEnabled = true;
            this.comboBox_SectionScale.Label = "Add New Staircase";
            this.comboBox_SectionScale.Location = new System.Drawing.Point(102, 77);
            this.comboBox_SectionScale.Name = "comboBox_SectionScale";
            this.comboBox_SectionScale.Size = new System.Drawing.Size(70, 21);
            this.comboBox_SectionScale.TabIndex = 8;
            // 
            // comboBox_planScale
            // 
            this.comboBox_planScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_planScale.FormattingEnabled = true;
            this.comboBox_planScale.Label = "Add New Staircase";
            this.comboBox_planScale.Location = new System.Drawing.Point(102, 32);
            this.comboBox_planScale.Name = "comboBox_planScale";
            this.comboBox_planScale.Size = new System.Drawing.Size(70, 21);
            this.comboBox_planScale.TabIndex = 8;
            // 
            // button_DrawPlan
            // 
            this.button_DrawPlan.Location = new System.Drawing.Point(16, 118);
            this.button_DrawPlan.Name = "button_DrawPlan";
            this.button_DrawPlan.Size = new System.Drawing.Size(156, 23);
            this.button_DrawPlan.TabIndex = 8;
            this.button_DrawPlan.Text = "Layout";
            this.button_DrawPlan.UseVisualStyleBackColor = true;
            this.button_DrawPlan.Click += new System.EventHandler(this.Action_button_Click);
            // 
            // buttonOK1
            // 
            this.buttonOK1.Location = new System.Drawing.Point(299, 229);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 16;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.CloseOnClick = false;
            this.buttonCancel1.Location = new System.Drawing.Point(380, 229);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.TabIndex = 17;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            this.buttonCancel1.Click += new System.EventHandler(this.buttonCancel1_Click);
            // 
            // button_help
            // 
            this.button_help.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button_help.Location = new System.Drawing.Point(461, 229);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(75, 23);
            this.button_help.TabIndex = 18;
            this.button_help.Text = "Help";
            this.button_help.UseVisualStyleBackColor = true;
            this.button_help.Click += new System.EventHandler(this.button_help_Click);
            // 
            // StaircaseMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 264);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.buttonCancel1);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "StaircaseMainForm";
            this.Text = "Staircase";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox groupBox1;
        private Button button_Delete;
        private Button button_ModifyShow;
        private Button button_AddCopy;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button button_DrawSection;
        private Button button_DrawPlan;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;
        private Button button_help;
        protected internal ListBox listBox_staircaseList;
        internal CheckBox checkBox_ForFirstStory;
        internal ComboBox combo_addNewStaircase;
        private Label label2;
        private Label label1;
        internal ComboBox comboBox_SectionScale;
        internal ComboBox comboBox_planScale;
    }
}
