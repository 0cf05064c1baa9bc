/*
 * A wizard page for the detailing language; English is preselected, and the next page is always
 * Demo whatever is picked.
 */
using System.Windows.Forms;
namespace NorreLia.UserInterface
{
    class SelectLanguage : WizardPage
    {
        private System.Windows.Forms.Label lblLanguage;
        private RadioButton rdo_Portuguese;
        private RadioButton rdo_English;
        private RadioButton rdo_Spanish;

        private GroupBoxWizard grb;

        public SelectLanguage()
        {
            InitializeComponent();
        }



        public override void OnStart()
        {
            base.OnStart();
            // Applied in OnStart after the base call, not in the constructor.
            rdo_English.Default = true;
        }


        public override string Next => StartupPages.Get<Demo>();

        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.rdo_Spanish = new NorreLia.UserInterface.RadioButton();
            this.rdo_Portuguese = new NorreLia.UserInterface.RadioButton();
            this.rdo_English = new NorreLia.UserInterface.RadioButton();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.grb.SuspendLayout();
            this.SuspendLayout();
            //
            // grb
            //
            this.grb.Controls.Add(this.rdo_Spanish);
            this.grb.Controls.Add(this.rdo_Portuguese);
            this.grb.Controls.Add(this.rdo_English);
            this.grb.Controls.Add(this.lblLanguage);
            this.grb.Text = "Select Language";
            //
            // rdo_Spanish
            //
            this.rdo_Spanish.AllowNull = true;
            this.rdo_Spanish.AutoSize = true;
            this.rdo_Spanish.Location = new System.Drawing.Point(9, 72);
            this.rdo_Spanish.Name = "rdo_Spanish";
            this.rdo_Spanish.Size = new System.Drawing.Size(62, 17);
            this.rdo_Spanish.TabIndex = 7;
            this.rdo_Spanish.TabStop = true;
            this.rdo_Spanish.Text = "Spanish";
            this.rdo_Spanish.UseVisualStyleBackColor = true;
            //
            // rdo_Portuguese
            //
            this.rdo_Portuguese.AllowNull = true;
            this.rdo_Portuguese.AutoSize = true;
            this.rdo_Portuguese.Location = new System.Drawing.Point(9, 98);
            this.rdo_Portuguese.Name = "rdo_Portuguese";
            this.rdo_Portuguese.Size = new System.Drawing.Size(83, 17);
            this.rdo_Portuguese.TabIndex = 4;
            this.rdo_Portuguese.TabStop = true;
            this.rdo_Portuguese.Text = "Portuguese ";
            this.rdo_Portuguese.UseVisualStyleBackColor = true;
            //
            // rdo_English
            //
            this.rdo_English.AllowNull = true;
            this.rdo_English.AutoSize = true;
            this.rdo_English.Location = new System.Drawing.Point(9, 46);
            this.rdo_English.Name = "rdo_English";
            this.rdo_English.Size = new System.Drawing.Size(58, 17);
            this.rdo_English.TabIndex = 1;
            this.rdo_English.TabStop = true;
            this.rdo_English.Text = "English";
            this.rdo_English.UseVisualStyleBackColor = true;
            //
            // lblLanguage
            //
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(6, 22);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(217, 13);
            this.lblLanguage.Text = "What Language do you prefer for detailing?";
            //
            // SelectLanguage
            //
            this.Controls.Add(this.grb);
            this.grb.ResumeLayout(false);
            this.grb.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
