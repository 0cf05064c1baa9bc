/*
 * A wizard page that asks the user to choose between recommended modifications and their own
 * modifications, using two radio buttons and an explanatory label inside a docked group box. The
 * constructor builds the control tree, and OnChecked reads the radio buttons later, so the page
 * cannot be validated before construction has finished. Next names the ColumnDetailing page as the
 * one that follows. OnNext asks for confirmation and either advances the wizard or falls back to
 * the user-modifications option. The static helpers at the end each cast an object argument to a
 * concrete control type and perform one member access on it.
 */
namespace NorreLia.UserInterface
{
    using DockedGroupBoxUi;
    using NorreLia.UserInterface;
    using SetupWizard3;
    using System;
    using System.Runtime.CompilerServices;

    internal class ColumnDetailingStyles : WizardPage
    {
        /// <summary>
        /// Initialize must run here, before anything else, because OnChecked and OnNext read the
        /// radio-button fields and would fail on nulls if these controls did not exist yet.
        /// </summary>
        public ColumnDetailingStyles()
        {
            Initialize();
        }

        private Label heatLosses;
        private RadioButton userModifications;
        private RadioButton recommendedModifications;
        /// <summary>
        /// Only this group box is added directly to the page; the label and both radio buttons are
        /// its children, so moving or hiding the group carries all of them.
        /// </summary>
        private DockedGroupBox optionsGroup;

        /// <summary>
        /// This check stops the wizard from leaving the page while no option is chosen. It returns
        /// false after warning the user; otherwise the base class decides.
        /// </summary>
        public override bool OnChecked()
        {
            // Both buttons set AllowNull, so both Value properties can be false at once, for
            // example when the page is first shown with nothing selected.
            if (!userModifications.Value && !recommendedModifications.Value)
            {
                NorreLia.UserInterface.MessageBox.Warning(GlobalTexts.GetMessage("MsgWarningWizurSelecRecomM"));
                return false;
            }
            return base.OnChecked();
        }

        /// <summary>
        /// The next page is given as the string that StartupPages.Get returns for ColumnDetailing,
        /// not as a page instance.
        /// </summary>
        public override string Next
        {
            get
            {
                return StartupPages.Get<ColumnDetailing>();
            }
        }

        /// <summary>
        /// Any answer other than OK, including a closed dialog, leaves the wizard on this page and
        /// selects the user-modifications option. Only OK calls Wizard.GoNext.
        /// </summary>
        private void OnNext(object sender, EventArgs e)
        {
            DialogResult result = NorreLia.UserInterface.MessageBox.Question(GlobalTexts.GetMessage("MsgQuestionOptimNoSuffi"), MessageBoxButtons.OKCancel);
            if (result != DialogResult.OK)
            {
                userModifications.Value = true;
            }
            else
            {
                Wizard.GoNext();
            }
        }

        private void Initialize()
        {
            this.optionsGroup = new DockedGroupBox();
            this.userModifications = new RadioButton();
            this.recommendedModifications = new RadioButton();
            this.heatLosses = new Label();
            // Layout is suspended on both the group and the page so that adding and positioning
            // the children does not trigger a relayout after each property is set.
            this.optionsGroup.SuspendLayout();
            this.SuspendLayout();
            this.optionsGroup.Controls.Add(this.userModifications);
            this.optionsGroup.Controls.Add(this.recommendedModifications);
            this.optionsGroup.Controls.Add(this.heatLosses);
            this.optionsGroup.Text = GlobalTexts.GetMessage("LblSelectRecomMd21");
            // AllowNull lets this button start without a checked or unchecked state, which is what
            // makes the empty-selection warning in OnChecked reachable.
            this.userModifications.AllowNull = true;
            this.userModifications.AutoSize = true;
            // Both buttons share the same vertical offset, so they sit side by side. The
            // recommended button is placed further left.
            this.userModifications.Location = new System.Drawing.Point(0x3a, 0x64);
            this.userModifications.Name = "userModifications";
            this.userModifications.Size = new System.Drawing.Size(0x77, 0x11);
            this.userModifications.TabIndex = 11;
            this.userModifications.TabStop = true;
            this.userModifications.Text = GlobalTexts.GetMessage("LblSelectModifUser");
            this.userModifications.UseVisualStyleBackColor = true;
            this.recommendedModifications.AllowNull = true;
            this.recommendedModifications.AutoSize = true;
            this.recommendedModifications.Location = new System.Drawing.Point(9, 0x64);
            this.recommendedModifications.Name = "recommendedModifications";
            this.recommendedModifications.Size = new System.Drawing.Size(0x2a, 0x11);
            // The recommended option has the lower tab index, so keyboard focus reaches it before
            // the user option.
            this.recommendedModifications.TabIndex = 10;
            this.recommendedModifications.TabStop = true;
            this.recommendedModifications.Text = GlobalTexts.GetMessage("LblSelectRecomAlt");
            this.recommendedModifications.UseVisualStyleBackColor = true;
            this.heatLosses.AutoSize = true;
            this.heatLosses.Location = new System.Drawing.Point(6, 0x16);
            this.heatLosses.Name = "combustionAir";
            this.heatLosses.Size = new System.Drawing.Size(0x10b, 0x41);
            this.heatLosses.Text = GlobalTexts.GetMessage("LblSelectRecomMd20");
            this.Controls.Add(this.optionsGroup);
            // The group resumes and lays out its children before the page resumes, so the page
            // arranges a group that is already laid out.
            this.optionsGroup.ResumeLayout(false);
            this.optionsGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// With NoInlining, each helper stays a separate call. A wrong argument type makes the cast
        /// throw InvalidCastException instead of being silently ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler) =>
            ((System.Windows.Forms.Control)control).Click += (EventHandler)handler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object radioButton) => ((RadioButton)radioButton).Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowWarning(object message) =>
            NorreLia.UserInterface.MessageBox.Warning((string)message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowQuestion(object message, MessageBoxButtons buttons) =>
            NorreLia.UserInterface.MessageBox.Question((string)message, buttons);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GoToNextPage(object wizard) => ((Wizard)wizard).GoNext();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object radioButton, bool value) => ((RadioButton)radioButton).Value = value;

        /// <summary>
        /// This helper and SuspendPanelLayout have identical bodies, as do GetControls and
        /// GetChildControls, and ResumeControlLayout and ResumePageLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) => ((System.Windows.Forms.Control)control).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object control) => ((System.Windows.Forms.Control)control).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) => ((System.Windows.Forms.Control)control).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) => ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text) => ((System.Windows.Forms.Control)control).Text = (string)text;

        /// <summary>
        /// The cast is to RadioButtonBase, the type that exposes AllowNull, rather than to Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowNull(object control, bool value) => ((RadioButtonBase)control).AllowNull = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value) => ((System.Windows.Forms.Control)control).AutoSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point p) => ((System.Windows.Forms.Control)control).Location = p;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name) => ((System.Windows.Forms.Control)control).Name = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size size) => ((System.Windows.Forms.Control)control).Size = size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int i) => ((System.Windows.Forms.Control)control).TabIndex = i;

        /// <summary>
        /// The cast is to the Windows Forms RadioButton specifically, so any other control passed
        /// here throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object control, bool value) => ((System.Windows.Forms.RadioButton)control).TabStop = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object control, bool value) =>
            ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control) => ((System.Windows.Forms.Control)control).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout) => ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyLayout(object control) => ((System.Windows.Forms.Control)control).PerformLayout();

        /// <summary>
        /// Passing false resumes layout without forcing an immediate pass. Initialize pairs this
        /// with an explicit PerformLayout on the group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumePageLayout(object control, bool performLayout) => ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
    }
}
