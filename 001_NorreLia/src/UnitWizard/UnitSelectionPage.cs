/*
 * Wizard page with a label and a unit list inside a group box; on start the list's default unit is
 * set, and Next leads to the radio-button page.
 */
using NorreLia.UserInterface;

namespace UnitWizard
{
    class UnitSelectionPage : WizardPage
    {
        object titleLabel;
        object unitManager;
        object groupBox;
        public override void OnStart()
        {
            base.OnStart();
            ((UnitManager)unitManager).Default = NorreLia.Physics.Unit.Kgf_m;
        }

        public override string Next
        {
            get
            {
                return WizardSetup2.WizardPageRegistry.FindPageName<RadioWizard2.RadioButtonPage>();
            }
        }

        void InitializeComponent()
        {
            groupBox = new DockedGroupBoxUi.DockedGroupBox();
            titleLabel = new Label();
            unitManager = new UnitManager();

            ((System.Windows.Forms.Control)groupBox).SuspendLayout();
            ((System.Windows.Forms.Control)this).SuspendLayout();

            ((System.Windows.Forms.Control)groupBox).Controls.Add((System.Windows.Forms.Control)titleLabel);
            ((System.Windows.Forms.Control)groupBox).Controls.Add((System.Windows.Forms.Control)unitManager);
            ((System.Windows.Forms.Control)groupBox).Text = Resources2.Strings.o5WcDVaajB(20672);


            ((System.Windows.Forms.Control)titleLabel).AutoSize = true;
            ((System.Windows.Forms.Control)titleLabel).Location = new System.Drawing.Point(6, 22);
            ((System.Windows.Forms.Control)titleLabel).Name = Resources2.Strings.o5WcDVaajB(20698);
            ((System.Windows.Forms.Control)titleLabel).Size = new System.Drawing.Size(128, 13);
            ((System.Windows.Forms.Control)titleLabel).Text = Resources2.Strings.o5WcDVaajB(20728);


            ((System.Windows.Forms.ListControl)unitManager).FormattingEnabled = true;
            ((System.Windows.Forms.Control)unitManager).Location = new System.Drawing.Point(136, 19);
            ((System.Windows.Forms.Control)unitManager).Name = Resources2.Strings.o5WcDVaajB(20780);
            ((System.Windows.Forms.Control)unitManager).TabIndex = 0;

            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)groupBox);
            ((System.Windows.Forms.Control)groupBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)groupBox).PerformLayout();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
        }
        internal static void BootstrapUnits()
        {
            Bootstrap.Bootstrapper.Warmup();
        }
    }
}
