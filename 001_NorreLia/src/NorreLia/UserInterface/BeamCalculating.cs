/*
 * A wizard page whose Next property returns the shared Action value from WizardPage, and whose
 * OnAction runs the base handling and then calls Wizard.Return with 2. The remaining static
 * members are one-line wrappers that take plain objects, cast them to Windows Forms or NorreLia
 * control types, and set a property or call a layout method. They share no state; each acts only
 * on the arguments it is given.
 */
using System;

namespace NorreLia.UserInterface
{
    internal class BeamCalculating : NorreLia.UserInterface.WizardPage
    {
        /// <summary>
        /// Returns the base class's static Action rather than a page of its own; GetAction exposes
        /// the same value.
        /// </summary>
        public override string Next
        {

            get
            {
                return NorreLia.UserInterface.WizardPage.Action;
            }
        }

        public override void OnAction()
        {
            base.OnAction();

            // This runs after base.OnAction, so the base handling finishes before the wizard
            // moves. The step value 2 goes straight to the wizard's navigation call, and the wizard
            // argument must be a Wizard or the cast throws InvalidCastException.
            NavigateWizard(Wizard, 2);
        }

        internal static object GetAction()
        {
            return Action;
        }

        internal static void NavigateWizard(object wizard, int steps) => ((NorreLia.UserInterface.Wizard)wizard).Return(steps);

        /// <summary>
        /// Every helper here casts its object argument at call time, so a value of the wrong type
        /// throws InvalidCastException. SuspendLayoutOf and SuspendPageLayout do the same thing, as
        /// do GetControls and GetPageControls, and ResumeControlLayout and ResumePageLayout.
        /// </summary>
        internal static void SuspendLayoutOf(object control) => ((System.Windows.Forms.Control)control).SuspendLayout();

        internal static void SuspendPageLayout(object control) => ((System.Windows.Forms.Control)control).SuspendLayout();

        internal static object GetControls(object control) => ((System.Windows.Forms.Control)control).Controls;

        internal static void AddControl(object controls, object control) => ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);

        internal static void SetText(object control, object text) => ((System.Windows.Forms.Control)control).Text = (string)text;

        /// <summary>
        /// Needs a RadioButtonBase, a narrower type than the Control the neighbouring setters
        /// accept.
        /// </summary>
        internal static void SetAllowNull(object control, bool value) => ((NorreLia.UserInterface.RadioButtonBase)control).AllowNull = value;

        internal static void SetAutoSize(object control, bool autoSize) => ((System.Windows.Forms.Control)control).AutoSize = autoSize;

        internal static void SetLocation(object control, System.Drawing.Point location) => ((System.Windows.Forms.Control)control).Location = location;

        internal static void SetName(object control, object name) => ((System.Windows.Forms.Control)control).Name = (string)name;

        internal static void SetSize(object control, System.Drawing.Size size) => ((System.Windows.Forms.Control)control).Size = size;

        internal static void SetTabIndex(object control, int tabIndex) => ((System.Windows.Forms.Control)control).TabIndex = tabIndex;

        /// <summary>
        /// SetTabStop needs a RadioButton and SetUseVisualStyleBackColor a ButtonBase, so neither
        /// works on an arbitrary Control.
        /// </summary>
        internal static void SetTabStop(object control, bool tabStop) => ((System.Windows.Forms.RadioButton)control).TabStop = tabStop;

        internal static void SetUseVisualStyleBackColor(object control, bool useVisualStyleBackColor) => ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = useVisualStyleBackColor;

        internal static object GetPageControls(object control) => ((System.Windows.Forms.Control)control).Controls;

        /// <summary>
        /// With performLayout false, pending layout is not applied until PerformControlLayout or a
        /// later layout pass runs.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout) => ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);

        internal static void PerformControlLayout(object control) => ((System.Windows.Forms.Control)control).PerformLayout();

        internal static void ResumePageLayout(object control, bool performLayout) => ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        /// <summary>
        /// Five radio buttons, a help label and a docked group box are held as fields of the page.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private NorreLia.UserInterface.Label lblHelp;
        private DockedGroupBoxUi.DockedGroupBox groupBox;
    }
}
