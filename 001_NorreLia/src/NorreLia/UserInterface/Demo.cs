/*
 * Wizard page that shows one black panel filling the page, then moves on to the SelectUnit page.
 */
namespace NorreLia.UserInterface
{
    class Demo : NorreLia.UserInterface.WizardPage
    {
        public Demo()
        {
            InitializeComponent();
        }

        NorreLia.UserInterface.Panel contentPanel;
        public override string Next
        {
            get
            {
                return StartupPages.Get<SelectUnit>();
            }
        }
        private void InitializeComponent()
        {
            contentPanel = new NorreLia.UserInterface.Panel();
            this.SuspendLayout();
            contentPanel.BackColor = System.Drawing.Color.Black;
            contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            contentPanel.Location = new System.Drawing.Point
             (5, 5);
            contentPanel.Name = global::Resources2.Strings.Get(20800);
            contentPanel.Size = new System.Drawing.Size(1214,574);
            contentPanel.TabIndex = 0;
            this.Controls.Add(contentPanel);
            this.ResumeLayout(false);
        }
    }
}
