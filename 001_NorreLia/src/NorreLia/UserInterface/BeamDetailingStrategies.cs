/*
 * Builds a wizard page whose group box holds a prompt label and four radio buttons stacked top to
 * bottom, and names BeamDetailingStyles as the following page. InitializeComponent drives
 * construction through the static helpers below. Each helper casts its object arguments to a
 * WinForms type and sets one property or makes one call. Layout is suspended on the group box and
 * the page while children are added and configured, then resumed.
 */
using Bootstrap;
using DockedGroupBoxUi;
using Resources2;
using NorreLia.UserInterface;
using System.Runtime.CompilerServices;

namespace NorreLia.UserInterface
{
    internal class BeamDetailingStrategies : WizardPage
    {
        public BeamDetailingStrategies()
        {
            InitializeComponent();
        }

        private Label promptLabel;

        private RadioButton firstOptionRadioButton;

        private RadioButton secondOptionRadioButton;

        private RadioButton thirdOptionRadioButton;

        private RadioButton fourthOptionRadioButton;

        private DockedGroupBox optionsGroupBox;

        /// <summary>
        /// The buttons sit 26 pixels apart at y = 46, 72, 98 and 124. Their tab indices 0 to 3
        /// follow that top-to-bottom order, even though they are added to the group box in a
        /// different order. The group box is resumed without layout and then laid out explicitly,
        /// before the page is resumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.optionsGroupBox = new DockedGroupBox();
            this.fourthOptionRadioButton = new RadioButton();
            this.secondOptionRadioButton = new RadioButton();
            this.thirdOptionRadioButton = new RadioButton();
            this.firstOptionRadioButton = new RadioButton();
            this.promptLabel = new Label();
            SuspendControlLayout(this.optionsGroupBox);
            SuspendPageLayout(this);
            AddControlTo(GetControls(this.optionsGroupBox), this.fourthOptionRadioButton);
            AddControlTo(GetControls(this.optionsGroupBox), this.secondOptionRadioButton);
            AddControlTo(GetControls(this.optionsGroupBox), this.thirdOptionRadioButton);
            AddControlTo(GetControls(this.optionsGroupBox), this.firstOptionRadioButton);
            AddControlTo(GetControls(this.optionsGroupBox), this.promptLabel);
            SetText(this.optionsGroupBox, Strings.o5WcDVaajB(14488));

            SetAllowNull(this.fourthOptionRadioButton, true);
            SetAutoSize(this.fourthOptionRadioButton, true);
            SetLocation(this.fourthOptionRadioButton, new System.Drawing.Point(9, 124));
            SetName(this.fourthOptionRadioButton, Strings.o5WcDVaajB(14542));
            SetSize(this.fourthOptionRadioButton, new System.Drawing.Size(62, 17));
            SetTabIndex(this.fourthOptionRadioButton, 3);
            SetTabStop(this.fourthOptionRadioButton, true);
            SetText(this.fourthOptionRadioButton, Strings.o5WcDVaajB(14578));
            SetUseVisualStyleBackColor(this.fourthOptionRadioButton, true);

            SetAllowNull(this.secondOptionRadioButton, true);
            SetAutoSize(this.secondOptionRadioButton, true);
            SetLocation(this.secondOptionRadioButton, new System.Drawing.Point(9, 72));
            SetName(this.secondOptionRadioButton, Strings.o5WcDVaajB(14598));
            SetSize(this.secondOptionRadioButton, new System.Drawing.Size(89, 17));
            SetTabIndex(this.secondOptionRadioButton, 1);
            SetTabStop(this.secondOptionRadioButton, true);
            SetText(this.secondOptionRadioButton, Strings.o5WcDVaajB(14642));
            SetUseVisualStyleBackColor(this.secondOptionRadioButton, true);

            SetAllowNull(this.thirdOptionRadioButton, true);
            SetAutoSize(this.thirdOptionRadioButton, true);
            SetLocation(this.thirdOptionRadioButton, new System.Drawing.Point(9, 98));
            SetName(this.thirdOptionRadioButton, Strings.o5WcDVaajB(14672));
            SetSize(this.thirdOptionRadioButton, new System.Drawing.Size(106, 17));
            SetTabIndex(this.thirdOptionRadioButton, 2);
            SetTabStop(this.thirdOptionRadioButton, true);
            SetText(this.thirdOptionRadioButton, Strings.o5WcDVaajB(14724));
            SetUseVisualStyleBackColor(this.thirdOptionRadioButton, true);

            SetAllowNull(this.firstOptionRadioButton, true);
            SetAutoSize(this.firstOptionRadioButton, true);
            SetLocation(this.firstOptionRadioButton, new System.Drawing.Point(9, 46));
            SetName(this.firstOptionRadioButton, Strings.o5WcDVaajB(14762));
            SetSize(this.firstOptionRadioButton, new System.Drawing.Size(91, 17));
            SetTabIndex(this.firstOptionRadioButton, 0);
            SetTabStop(this.firstOptionRadioButton, true);
            SetText(this.firstOptionRadioButton, Strings.o5WcDVaajB(14810));
            SetUseVisualStyleBackColor(this.firstOptionRadioButton, true);

            SetAutoSize(this.promptLabel, true);
            SetLocation(this.promptLabel, new System.Drawing.Point(6, 22));
            SetName(this.promptLabel, Strings.o5WcDVaajB(12220));
            SetSize(this.promptLabel, new System.Drawing.Size(184, 13));
            SetText(this.promptLabel, Strings.o5WcDVaajB(14844));

            AddControlTo(GetPageControls(this), this.optionsGroupBox);
            ResumeControlLayout(this.optionsGroupBox, false);
            PerformControlLayout(this.optionsGroupBox);
            ResumePageLayout(this, false);
        }

        /// <summary>
        /// Only forwards to Bootstrapper.Warmup; the page itself does nothing here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Warmup()
        {
            Bootstrapper.Warmup();
        }

        /// <summary>
        /// Returns exactly what the base page returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool OnChecked()
        {
            return base.OnChecked();
        }

        /// <summary>
        /// Re-fetches the following page's value from StartupPages on every read rather than
        /// caching it.
        /// </summary>
        public override string Next
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StartupPages.Get<BeamDetailingStyles>();
            }
        }

        /// <summary>
        /// SuspendPageLayout and SuspendControlLayout do the same thing, as do GetPageControls and
        /// GetControls. A wrong argument type throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPageLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// The first argument must be a ControlCollection, such as the one GetControls returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlTo(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        /// <summary>
        /// Casts to RadioButtonBase, so this works only on controls derived from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowNull(object control, bool value)
        {
            ((RadioButtonBase)control).AllowNull = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((System.Windows.Forms.Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// Casts to the WinForms RadioButton, a narrower type than the Control used by most
        /// helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object control, bool tabStop)
        {
            ((System.Windows.Forms.RadioButton)control).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object control, bool useVisualStyleBackColor)
        {
            ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = useVisualStyleBackColor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Called with false from InitializeComponent, so the page queues no layout pass of its own
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumePageLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }
    }
}
