/*
 * Builds a wizard page whose group box holds a label and two radio buttons. On start the first
 * button becomes the default and the second is disabled, and Next points the wizard to the options
 * page found through the page registry.
 */
using NorreLia.UserInterface;

namespace RadioWizard2
{
    class RadioButtonPage : WizardPage
    {
        /// <summary>
        /// Fields are typed object, so each use casts to the type created in InitializeComponent; a
        /// mismatched cast throws at run time.
        /// </summary>
        object infoLabel;
        object defaultRadioButton;
        object alternativeRadioButton;
        object groupBox;
        public override void OnStart()
        {
            base.OnStart();
            ((NorreLia.UserInterface.RadioButtonBase)defaultRadioButton).Default = true;
            ((System.Windows.Forms.Control)alternativeRadioButton).Enabled = false;
        }
        public override string Next
        {
            get
            {
                return WizardSetup2.WizardPageRegistry.FindPageName<InstallerWizard.OptionsWizardPage>();
            }
        }
        void InitializeComponent()
        {
            groupBox = new DockedGroupBoxUi.DockedGroupBox();
            alternativeRadioButton = new RadioButton();
            infoLabel = new Label();
            defaultRadioButton = new RadioButton();

            ((System.Windows.Forms.Control)groupBox).SuspendLayout();
            ((System.Windows.Forms.Control)this).SuspendLayout();

            ((System.Windows.Forms.Control)groupBox).Controls.Add((System.Windows.Forms.Control)alternativeRadioButton);
            ((System.Windows.Forms.Control)groupBox).Controls.Add((System.Windows.Forms.Control)infoLabel);
            ((System.Windows.Forms.Control)groupBox).Controls.Add((System.Windows.Forms.Control)defaultRadioButton);
            ((System.Windows.Forms.Control)groupBox).Text = Resources2.Strings.o5WcDVaajB(20300);


            ((RadioButtonBase)alternativeRadioButton).AllowNull = true;
            ((System.Windows.Forms.Control)alternativeRadioButton).AutoSize = true;
            ((System.Windows.Forms.Control)alternativeRadioButton).Location = new System.Drawing.Point(9, 72);
            ((System.Windows.Forms.Control)alternativeRadioButton).Name = Resources2.Strings.o5WcDVaajB(20326);
            ((System.Windows.Forms.Control)alternativeRadioButton).Size = new System.Drawing.Size(156, 17);
            ((System.Windows.Forms.Control)alternativeRadioButton).TabIndex = 1;
            ((System.Windows.Forms.RadioButton)alternativeRadioButton).TabStop = true;
            ((System.Windows.Forms.Control)alternativeRadioButton).Text = Resources2.Strings.o5WcDVaajB(20366);
            ((System.Windows.Forms.ButtonBase)alternativeRadioButton).UseVisualStyleBackColor = true;


            ((System.Windows.Forms.Control)infoLabel).AutoSize = true;
            ((System.Windows.Forms.Control)infoLabel).Location = new System.Drawing.Point(6, 22);
            ((System.Windows.Forms.Control)infoLabel).Name = Resources2.Strings.o5WcDVaajB(20428);
            ((System.Windows.Forms.Control)infoLabel).Size = new System.Drawing.Size(154, 13);
            ((System.Windows.Forms.Control)infoLabel).Text = Resources2.Strings.o5WcDVaajB(20450);


            ((RadioButtonBase)defaultRadioButton).AllowNull = true;
            ((System.Windows.Forms.Control)defaultRadioButton).AutoSize = true;
            ((System.Windows.Forms.Control)defaultRadioButton).Location = new System.Drawing.Point(9, 46);
            ((System.Windows.Forms.Control)defaultRadioButton).Name = Resources2.Strings.o5WcDVaajB(20508);
            ((System.Windows.Forms.Control)defaultRadioButton).Size = new System.Drawing.Size(309, 17);
            ((System.Windows.Forms.Control)defaultRadioButton).TabIndex = 0;
            ((System.Windows.Forms.RadioButton)defaultRadioButton).TabStop = true;
            ((System.Windows.Forms.Control)defaultRadioButton).Text = Resources2.Strings.o5WcDVaajB(20550);
            ((System.Windows.Forms.ButtonBase)defaultRadioButton).UseVisualStyleBackColor = true;

            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)groupBox);
            ((System.Windows.Forms.Control)groupBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)groupBox).PerformLayout();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
        }
        internal static void Bootstrap()
        {
            global::Bootstrap.Bootstrapper.Warmup();
        }
        internal static object GetBrandKey()
        {
            return NorreLia.UserInterface.Configuration.Brand.Key;
        }
        internal static object GetBrandValue()
        {
            return NorreLia.UserInterface.Configuration.Brand.Value;
        }
        internal static void ReplaceControlText(object a, object b, object c)
        {
            NorreLia.UserInterface.UserInterfaceExtention.ReplaceText((System.Windows.Forms.Control)a, (string)b, (string)c);
        }
    }
}
