/*
 * Builds a wizard page with two CSV file pickers and their labels inside a docked group box, and
 * sends the wizard on to the choice page.
 */
using NorreLia.UserInterface;
using DockedGroupBoxUi;
using Resources2;
using WizardSetup;
using WizardSetup2;
namespace Setup.FileSelection
{
    class FileSelectionPage : WizardPage
    {
        Label changeDelayLabel;
        Label changeFileLabel;
        BrowseBox changeFileBrowseBox;
        BrowseBox fileBrowseBox;
        Label fileLabel;
        DockedGroupBox groupBox;

        public override void OnStart()
        {
            base.OnStart();
        }

        public override string Next
        {
            // The next page's name is looked up by its type in the registry rather than written
            // here as a string.
            get { return WizardPageRegistry.FindPageName<ChoicePage>(); }
        }

        private void InitializeComponent()
        {
            groupBox = new DockedGroupBox();
            fileLabel = new Label();
            fileBrowseBox = new BrowseBox();
            changeFileLabel = new Label();
            changeFileBrowseBox = new BrowseBox();
            changeDelayLabel = new Label();
            groupBox.SuspendLayout();
            SuspendLayout();

            groupBox.Controls.Add(fileLabel);
            groupBox.Controls.Add(fileBrowseBox);
            groupBox.Controls.Add(changeFileLabel);
            groupBox.Controls.Add(changeFileBrowseBox);
            groupBox.Controls.Add(changeDelayLabel);
            groupBox.Text = Strings.o5WcDVaajB(16762);

            fileLabel.AutoSize = true;
            fileLabel.Location = new System.Drawing.Point(6, 74);
            fileLabel.Name = "label2";
            fileLabel.Size = new System.Drawing.Size(25, 13);
            fileLabel.Text = "File:";

            fileBrowseBox.Default = "";
            fileBrowseBox.Label = "";
            fileBrowseBox.Location = new System.Drawing.Point(76, 71);
            fileBrowseBox.Name = "browseBox1";
            fileBrowseBox.OpenDialog.DefaultExt = "csv";
            fileBrowseBox.OpenDialog.Filter = "CSV Document|*.csv";
            fileBrowseBox.Size = new System.Drawing.Size(271, 20);
            fileBrowseBox.TabIndex = 12;
            fileBrowseBox.Value = "";

            changeFileLabel.AutoSize = true;
            changeFileLabel.Location = new System.Drawing.Point(6, 48);
            changeFileLabel.Name = "label4";
            changeFileLabel.Size = new System.Drawing.Size(64, 13);
            changeFileLabel.Text = "Change File:";

            changeFileBrowseBox.Default = "";
            changeFileBrowseBox.Label = "";
            changeFileBrowseBox.Location = new System.Drawing.Point(76, 45);
            changeFileBrowseBox.Name = "browseBox2";
            changeFileBrowseBox.OpenDialog.DefaultExt = "csv";
            changeFileBrowseBox.OpenDialog.Filter = "CSV Document|*.csv";
            changeFileBrowseBox.Size = new System.Drawing.Size(271, 20);
            changeFileBrowseBox.TabIndex = 10;
            changeFileBrowseBox.Value = "";

            changeDelayLabel.AutoSize = true;
            changeDelayLabel.Location = new System.Drawing.Point(6, 22);
            changeDelayLabel.Name = "label3";
            changeDelayLabel.Size = new System.Drawing.Size(155, 13);
            changeDelayLabel.Text = "Change Delay Information:";

            Controls.Add(groupBox);
            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
