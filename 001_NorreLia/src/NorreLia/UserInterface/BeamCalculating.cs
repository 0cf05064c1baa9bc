using System;

namespace NorreLia.UserInterface
{
    /// <summary>
    /// A wizard page of five radio buttons and a help label inside a docked group box; confirming
    /// its action moves the wizard on by a step value of two.
    /// </summary>
    internal class BeamCalculating : NorreLia.UserInterface.WizardPage
    {
        public override string Next
        {

            get
            {
                // Next returns the shared static Action value from WizardPage, so every page of
                // this kind reports the same value rather than one built for this page.
                return NorreLia.UserInterface.WizardPage.Action;
            }
        }

        public override void OnAction()
        {
            base.OnAction();

            // This runs after base.OnAction, so the base handling finishes before the wizard
            // moves. The step value 2 goes straight to the wizard's navigation call, and each a
            // argument must be a Wizard or the cast throws InvalidCastException.
            NavigateWizard(Wizard, 2);
        }

        internal static object GetAction()
        {
            return Action;
        }

        /// <summary>
        /// These helpers take object and cast to the concrete control type, so a wrong type fails
        /// only at run time with InvalidCastException.
        /// </summary>
        internal static void NavigateWizard(object a, int b) => ((NorreLia.UserInterface.Wizard)a).Return(b);

        internal static void SuspendLayoutOf(object a) => ((System.Windows.Forms.Control)a).SuspendLayout();

        internal static void SuspendPageLayout(object a) => ((System.Windows.Forms.Control)a).SuspendLayout();

        internal static object GetControls(object a) => ((System.Windows.Forms.Control)a).Controls;

        internal static void AddControl(object a, object b) => ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);

        internal static void SetText(object a, object b) => ((System.Windows.Forms.Control)a).Text = (string)b;

        internal static void SetAllowNull(object a, bool value) => ((NorreLia.UserInterface.RadioButtonBase)a).AllowNull = value;

        internal static void SetAutoSize(object a, bool b) => ((System.Windows.Forms.Control)a).AutoSize = b;

        internal static void SetLocation(object a, System.Drawing.Point b) => ((System.Windows.Forms.Control)a).Location = b;

        internal static void SetName(object a, object b) => ((System.Windows.Forms.Control)a).Name = (string)b;

        internal static void SetSize(object a, System.Drawing.Size b) => ((System.Windows.Forms.Control)a).Size = b;

        internal static void SetTabIndex(object a, int b) => ((System.Windows.Forms.Control)a).TabIndex = b;

        internal static void SetTabStop(object a, bool b) => ((System.Windows.Forms.RadioButton)a).TabStop = b;

        internal static void SetUseVisualStyleBackColor(object a, bool b) => ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;

        internal static object GetPageControls(object a) => ((System.Windows.Forms.Control)a).Controls;

        /// <summary>
        /// Each SuspendLayout must be paired with a ResumeLayout, or layout stays deferred and
        /// added controls are not arranged.
        /// </summary>
        internal static void ResumeControlLayout(object a, bool b) => ((System.Windows.Forms.Control)a).ResumeLayout(b);

        internal static void PerformControlLayout(object a) => ((System.Windows.Forms.Control)a).PerformLayout();

        internal static void ResumePageLayout(object a, bool b) => ((System.Windows.Forms.Control)a).ResumeLayout(b);
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private NorreLia.UserInterface.Label lblHelp;
        private DockedGroupBoxUi.DockedGroupBox groupBox;
    }
}
