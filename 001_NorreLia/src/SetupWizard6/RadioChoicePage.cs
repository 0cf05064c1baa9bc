/*
 * A wizard page that asks the user to pick one of two radio options inside a group box, with a
 * prompt label above them. InitializeComponent builds and positions the controls. OnChecked
 * refuses to let the page be accepted until one option is selected, and Next names the page that
 * follows. The fields are typed as object, so every access goes through small static helpers that
 * cast them back to the concrete control types.
 */
namespace SetupWizard6
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    using WizardSetup2;

    using DockedGroupBoxUi;

    using NorreLia.UserInterface;

    using SetupWizard4;

    internal class RadioChoicePage : WizardPage
    {
        /// <summary>
        /// Each helper casts its argument, so storing a control of another type here makes the
        /// first helper call throw InvalidCastException.
        /// </summary>
        private object promptLabel;
        private object firstOption;
        private object secondOption;
        private object optionsGroupBox;

        /// <summary>
        /// Layout is suspended on both the group box and the page before any properties are set, so
        /// each change does not trigger a relayout. The secondOption radio sits above firstOption
        /// (y 46 against 72) and has the lower tab index (8 against 9), so it comes first both
        /// visually and in tab order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.optionsGroupBox = new DockedGroupBox();
            this.firstOption = new NorreLia.UserInterface.RadioButton();
            this.secondOption = new NorreLia.UserInterface.RadioButton();
            this.promptLabel = new NorreLia.UserInterface.Label();
            SuspendControlLayout(this.optionsGroupBox);
            SuspendPageLayout(this);

            AddControl(GetControls(this.optionsGroupBox), this.firstOption);
            AddControl(GetControls(this.optionsGroupBox), this.secondOption);
            AddControl(GetControls(this.optionsGroupBox), this.promptLabel);
            SetText(this.optionsGroupBox, Resources2.Strings.o5WcDVaajB(18396));

            SetAllowNull(this.firstOption, true);
            SetAutoSize(this.firstOption, true);
            SetLocation(this.firstOption, new Point(9, 72));
            SetName(this.firstOption, Resources2.Strings.o5WcDVaajB(18624));
            SetSize(this.firstOption, new Size(58, 17));
            SetTabIndex(this.firstOption, 9);
            SetTabStop(this.firstOption, true);
            SetText(this.firstOption, Resources2.Strings.o5WcDVaajB(18674));
            SetUseVisualStyleBackColor(this.firstOption, true);

            SetAllowNull(this.secondOption, true);
            SetAutoSize(this.secondOption, true);
            SetLocation(this.secondOption, new Point(9, 46));
            SetName(this.secondOption, Resources2.Strings.o5WcDVaajB(18692));
            SetSize(this.secondOption, new Size(79, 17));
            SetTabIndex(this.secondOption, 8);
            SetTabStop(this.secondOption, true);
            SetText(this.secondOption, Resources2.Strings.o5WcDVaajB(18748));
            SetUseVisualStyleBackColor(this.secondOption, true);

            SetAutoSize(this.promptLabel, true);
            SetLocation(this.promptLabel, new Point(6, 22));
            SetName(this.promptLabel, Resources2.Strings.o5WcDVaajB(13702));
            SetSize(this.promptLabel, new Size(110, 13));
            SetText(this.promptLabel, Resources2.Strings.o5WcDVaajB(18574));

            AddControl(GetPageControls(this), this.optionsGroupBox);
            ResumeControlLayout(this.optionsGroupBox, false);
            PerformControlLayout(this.optionsGroupBox);
            ResumePageLayout(this, false);
        }

        /// <summary>
        /// This reads the library radio's Value property, and OnChecked is its only caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radioButton) => ((NorreLia.UserInterface.RadioButton)radioButton).Value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NorreLia.UserInterface.DialogResult ShowWarning(object message) => NorreLia.UserInterface.MessageBox.Warning((string)message);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPageLayout(object control) => ((Control)control).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control) => ((Control)control).Controls;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control) => ((Control.ControlCollection)controls).Add((Control)control);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text) => ((Control)control).Text = (string)text;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowNull(object radioButton, bool value) => ((RadioButtonBase)radioButton).AllowNull = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value) => ((Control)control).AutoSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location) => ((Control)control).Location = location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name) => ((Control)control).Name = (string)name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size) => ((Control)control).Size = size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex) => ((Control)control).TabIndex = tabIndex;

        /// <summary>
        /// The cast requires the library radio to derive from the Windows Forms RadioButton.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object radioButton, bool value) => ((System.Windows.Forms.RadioButton)radioButton).TabStop = value;

        /// <summary>
        /// Both options unchecked shows a warning and returns false. If either option is checked,
        /// the result comes from the base page's check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool OnChecked()
        {
            if (!IsRadioChecked(this.firstOption) && !IsRadioChecked(this.secondOption))
            {
                ShowWarning(Resources2.Strings.o5WcDVaajB(18320));
                return false;
            }

            return base.OnChecked();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value) => ((ButtonBase)button).UseVisualStyleBackColor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageControls(object control) => ((Control)control).Controls;

        /// <summary>
        /// Passing false defers layout. The group box then gets an explicit PerformLayout before
        /// the page resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control) => ((Control)control).PerformLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumePageLayout(object control, bool performLayout) => ((Control)control).ResumeLayout(performLayout);

        /// <summary>
        /// The page name is looked up in the registry by type on every get.
        /// </summary>
        public override string Next
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => WizardPageRegistry.FindPageName<OptionsWizardPage>();
        }
    }
}
