/*
 * Builds a small dialog with two check boxes inside a group box, plus OK and Cancel buttons. The
 * constructor sets the dictionary key before building the controls, and OnStart runs the base
 * start-up before setting both boxes' Default to true.
 */
using NorreLia.Application.Setting;
using System.Linq;
using System.Windows.Forms;

namespace NorreLia.UserInterface.Properties
{
    public class Setting : Form
    {
        private GroupBox grb;
        private CheckBox chk_ApplyFromNowOnThis;
        private CheckBox chk_ApplyFromNowOnAll;
        private ButtonOK buttonOK1;
        private ButtonCancel buttonCancel1;

        public Setting() : base()
        {
            
            DictionaryKey = "SED";
            InitializeComponent();
        }

        public override void OnStart()
        {
            base.OnStart();
            chk_ApplyFromNowOnThis.Default = true;
            chk_ApplyFromNowOnAll.Default = true;
        }

        private void InitializeComponent()
        {
            this.grb = new GroupBox();
            this.chk_ApplyFromNowOnAll = new CheckBox();
            this.chk_ApplyFromNowOnThis = new CheckBox();
            this.buttonOK1 = new ButtonOK();
            this.buttonCancel1 = new ButtonCancel();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Controls.Add(this.chk_ApplyFromNowOnAll);
            this.grb.Controls.Add(this.chk_ApplyFromNowOnThis);
            this.grb.Location = new System.Drawing.Point(12, 12);
            this.grb.Name = "grb";
            this.grb.Size = new System.Drawing.Size(274, 77);
            this.grb.TabIndex = 0;
            this.grb.TabStop = false;
            this.grb.Text = "Setting Properties";
            // 
            // chk_ApplyFromNowOnAll
            // 
            this.chk_ApplyFromNowOnAll.AllowNull = true;
            this.chk_ApplyFromNowOnAll.AutoSize = true;
            this.chk_ApplyFromNowOnAll.Location = new System.Drawing.Point(6, 47);
            this.chk_ApplyFromNowOnAll.Name = "chk_ApplyFromNowOnAll";
            this.chk_ApplyFromNowOnAll.Size = new System.Drawing.Size(176, 17);
            this.chk_ApplyFromNowOnAll.TabIndex = 4;
            this.chk_ApplyFromNowOnAll.Text = "Apply from now on new drawing";
            this.chk_ApplyFromNowOnAll.UseVisualStyleBackColor = true;
            // 
            // chk_ApplyFromNowOnThis
            // 
            this.chk_ApplyFromNowOnThis.AllowNull = true;
            this.chk_ApplyFromNowOnThis.AutoSize = true;
            this.chk_ApplyFromNowOnThis.Location = new System.Drawing.Point(6, 21);
            this.chk_ApplyFromNowOnThis.Name = "chk_ApplyFromNowOnThis";
            this.chk_ApplyFromNowOnThis.Size = new System.Drawing.Size(172, 17);
            this.chk_ApplyFromNowOnThis.TabIndex = 3;
            this.chk_ApplyFromNowOnThis.Text = "Apply from now on this drawing";
            this.chk_ApplyFromNowOnThis.UseVisualStyleBackColor = true;
            // 
            // buttonOK1
            // 
            this.buttonOK1.Location = new System.Drawing.Point(130, 97);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.TabIndex = 1;
            this.buttonOK1.UseVisualStyleBackColor = true;
            // 
            // buttonCancel1
            // 
            this.buttonCancel1.Location = new System.Drawing.Point(211, 97);
            this.buttonCancel1.Name = "buttonCancel1";
            this.buttonCancel1.TabIndex = 2;
            this.buttonCancel1.UseVisualStyleBackColor = true;
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 132);
            this.Controls.Add(this.buttonCancel1);
            this.Controls.Add(this.buttonOK1);
            this.Controls.Add(this.grb);
            this.Name = "Setting";
            this.Text = "Setting";
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
