/*
 * Final wizard page showing only an "End step" group box. Next returns null, so no page follows.
 */
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    class Finish : WizardPage
    {
        private GroupBoxWizard grb;
        public Finish()
            : base()
        {
            InitializeComponent();
        }

        public override string Next { get { return null; } }
        private void InitializeComponent()
        {
            this.grb = new NorreLia.UserInterface.GroupBoxWizard();
            this.SuspendLayout();
            // 
            // grb
            // 
            this.grb.Text = "End step";
            // 
            // Finish
            // 
            this.Controls.Add(this.grb);
            this.ResumeLayout(false);

        }
    }
}
