/*
 * A wizard page that shows a group box holding a label and a link, fills configured placeholder
 * text into them on start, and always points Next to the DetailFrameFiles page. Running the page's
 * action shows an error message. Clicking the link starts a process with the link's data. The
 * constructor builds the controls that OnStart depends on.
 */
using System.Windows.Forms;
using NorreLia.UserInterface;
namespace NorreLia.UserInterface
{
    class DesignOptimizerDisabe : NorreLia.UserInterface.WizardPage
    {
        public DesignOptimizerDisabe()
        {
            InitializeComponent();
        }

        private NorreLia.UserInterface.Label label;
        private System.Windows.Forms.LinkLabel linkLabel;
        private DockedGroupBoxUi.DockedGroupBox groupBox;

        public override void OnStart()
        {
            base.OnStart();
            ((Control)groupBox).ReplaceText(NorreLia.UserInterface.Configuration.DesignOptimizer.Key, NorreLia.UserInterface.Configuration.DesignOptimizer.Value);
            ((Control)label).ReplaceText(NorreLia.UserInterface.Configuration.Brand.Key, NorreLia.UserInterface.Configuration.Brand.Value);
            ((Control)label).ReplaceText(NorreLia.UserInterface.Configuration.DesignOptimizer.Key, NorreLia.UserInterface.Configuration.DesignOptimizer.Value);
            // Characters 6 to 9 of the link label's text become the clickable link, carrying the
            // configured link as its data.
            linkLabel.Links.Add(6, 4, NorreLia.UserInterface.Configuration.DesignOptimizer.Link);
        }

        public static bool CanGoBack()
        {
            return false;
        }

        public override string Next
        {
            get
            {
                return StartupPages.Get<DetailFrameFiles>();
            }
        }

        public override void OnAction()
        {
            base.OnAction();
            NorreLia.UserInterface.MessageBox.Error(Resources2.Strings.Get(16160));
        }

        void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The LinkData here is the configured link added in OnStart, passed as the argument to
            // the started program.
            System.Diagnostics.Process.Start(Resources2.Strings.Get(17248), e.Link.LinkData.ToString());
        }

        void InitializeComponent()
        {
            groupBox = new DockedGroupBoxUi.DockedGroupBox();
            linkLabel = new System.Windows.Forms.LinkLabel();
            label = new NorreLia.UserInterface.Label();
            ((Control)groupBox).SuspendLayout();
            this.SuspendLayout();
            ((Control)groupBox).Controls.Add(linkLabel);
            ((Control)groupBox).Controls.Add(label);
            ((Control)groupBox).Text = Resources2.Strings.Get(17276);
            linkLabel.AutoSize = true;
            linkLabel.Location = new System.Drawing.Point(6, 72);
            linkLabel.Name = Resources2.Strings.Get(17332);
            linkLabel.Size = new System.Drawing.Size(152, 13);
            linkLabel.TabIndex = 1;
            linkLabel.TabStop = true;
            linkLabel.Text = Resources2.Strings.Get(17342);
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel_LinkClicked);
            ((Control)label).AutoSize = true;
            ((Control)label).Location = new System.Drawing.Point(6, 22);
            ((Control)label).Name = Resources2.Strings.Get(12220);
            ((Control)label).Size = new System.Drawing.Size(222, 39);
            ((Control)label).Text = Resources2.Strings.Get(17410);
            this.Controls.Add(groupBox);
            ((Control)groupBox).ResumeLayout(false);
            ((Control)groupBox).PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
