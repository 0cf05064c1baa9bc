/*
 * Defines a wizard page with five radio options in a group box. It blocks moving on until one
 * option is checked, and picks the next page from the checked option. OnChecked does the check,
 * Next maps the first three options to registered page names, and any other case falls back to the
 * shared Action value. InitializeComponent builds the controls, and the static helpers below it
 * only cast their arguments and forward to control members.
 */
using System;
using System.Drawing;
using NorreLia.UserInterface;
using Resources2;
using DockedGroupBoxUi;
using WizardSetup2;

namespace SetupWizard2
{
    class OptionsWizardPage : WizardPage
    {
        private Label promptLabel;

        private RadioButton fourthOptionRadio;

        private RadioButton secondOptionRadio;

        private RadioButton thirdOptionRadio;

        private RadioButton firstOptionRadio;

        private RadioButton fifthOptionRadio;

        private DockedGroupBox optionsGroupBox;
        /// <summary>
        /// Shows a warning and returns false when none of the five options is checked; otherwise
        /// the base class still decides, so it can reject the page too.
        /// </summary>
        public override bool OnChecked()
        {
            if (IsOptionChecked(firstOptionRadio) || IsOptionChecked(secondOptionRadio) || IsOptionChecked(fourthOptionRadio) || IsOptionChecked(thirdOptionRadio) || IsOptionChecked(fifthOptionRadio))
            {
                return base.OnChecked();
            }
            ShowWarning(Strings.Get(16088));
            return false;
        }
        public override string Next
        {
            get
            {
                // The options are tested in order first, second, third, so the first checked one
                // wins; the fourth, the fifth and no option at all all reach the GetAction branch.
                string nextPage;
                if (IsOptionChecked(firstOptionRadio))
                {
                    nextPage = WizardPageRegistry.FindPageName<PageStrings.RadioChoicePage>();
                }
                else if (IsOptionChecked(secondOptionRadio))
                {
                    nextPage = WizardPageRegistry.FindPageName<SetupWizard9.ChoicePage>();
                }
                else if (IsOptionChecked(thirdOptionRadio))
                {
                    nextPage = WizardPageRegistry.FindPageName<Setup.RadioPages.RadioOptionsPage>();
                }
                else
                {
                    // Casts the object from GetAction to string; a value of any other type throws
                    // here.
                    nextPage = (string)GetAction();
                }
                return nextPage;
            }
        }
        /// <summary>
        /// The base action runs first, then the error message is shown on every call.
        /// </summary>
        public override void OnAction()
        {
            base.OnAction();
            ShowError(Strings.Get(16160));
        }
        /// <summary>
        /// Layout is suspended on the group box and page before any control is added or set, and
        /// the group box is added to the page last. Tab indexes 0 to 4 follow the Y positions 46,
        /// 72, 98, 124, 147, so tabbing goes top to bottom even though the radios are added in
        /// another order.
        /// </summary>
        private void InitializeComponent()
        {
            optionsGroupBox = new DockedGroupBox();
            fifthOptionRadio = new RadioButton();
            fourthOptionRadio = new RadioButton();
            secondOptionRadio = new RadioButton();
            thirdOptionRadio = new RadioButton();
            firstOptionRadio = new RadioButton();
            promptLabel = new Label();
            SuspendControlLayout(optionsGroupBox);
            SuspendPageLayout(this);
            AddControl(GetControls(optionsGroupBox), fifthOptionRadio);
            AddControl(GetControls(optionsGroupBox), fourthOptionRadio);
            AddControl(GetControls(optionsGroupBox), secondOptionRadio);
            AddControl(GetControls(optionsGroupBox), thirdOptionRadio);
            AddControl(GetControls(optionsGroupBox), firstOptionRadio);
            AddControl(GetControls(optionsGroupBox), promptLabel);
            SetText(optionsGroupBox, Strings.Get(16196));
            SetAllowNull(fifthOptionRadio, true);
            SetAutoSize(fifthOptionRadio, true);
            SetLocation(fifthOptionRadio, new Point(9, 147));
            SetName(fifthOptionRadio, Strings.Get(16236));
            SetSize(fifthOptionRadio, new System.Drawing.Size(52, 17));
            SetTabIndex(fifthOptionRadio, 4);
            SetTabStop(fifthOptionRadio, true);
            SetText(fifthOptionRadio, Strings.Get(16272));
            SetUseVisualStyleBackColor(fifthOptionRadio, true);
            SetAllowNull(fourthOptionRadio, true);
            SetAutoSize(fourthOptionRadio, true);
            SetLocation(fourthOptionRadio, new System.Drawing.Point(9, 124));
            SetName(fourthOptionRadio, Strings.Get(16288));
            SetSize(fourthOptionRadio, new System.Drawing.Size(52, 17));
            SetTabIndex(fourthOptionRadio, 3);
            SetTabStop(fourthOptionRadio, true);
            SetText(fourthOptionRadio, Strings.Get(16324));
            SetUseVisualStyleBackColor(fourthOptionRadio, true);
            SetAllowNull(secondOptionRadio, true);
            SetAutoSize(secondOptionRadio, true);
            SetLocation(secondOptionRadio, new Point(9, 72));
            SetName(secondOptionRadio, Strings.Get(16340));
            SetSize(secondOptionRadio, new System.Drawing.Size(56, 17));
            SetTabIndex(secondOptionRadio, 1);
            SetTabStop(secondOptionRadio, true);
            SetText(secondOptionRadio, Strings.Get(16374));
            SetUseVisualStyleBackColor(secondOptionRadio, true);
            SetAllowNull(thirdOptionRadio, true);
            SetAutoSize(thirdOptionRadio, true);
            SetLocation(thirdOptionRadio, new Point(9, 98));
            SetName(thirdOptionRadio, Strings.Get(16388));
            SetSize(thirdOptionRadio, new System.Drawing.Size(50, 17));
            SetTabIndex(thirdOptionRadio, 2);
            SetTabStop(thirdOptionRadio, true);
            SetText(thirdOptionRadio, Strings.Get(15292));
            SetUseVisualStyleBackColor(thirdOptionRadio, true);
            SetAllowNull(firstOptionRadio, true);
            SetAutoSize(firstOptionRadio, true);
            SetLocation(firstOptionRadio, new Point(9, 46));
            SetName(firstOptionRadio, Strings.Get(16422));
            SetSize(firstOptionRadio, new System.Drawing.Size(65, 17));
            SetTabIndex(firstOptionRadio, 0);
            SetTabStop(firstOptionRadio, true);
            SetText(firstOptionRadio, Strings.Get(16460));
            SetUseVisualStyleBackColor(firstOptionRadio, true);
            SetAutoSize(promptLabel, true);
            SetLocation(promptLabel, new Point(6, 22));
            SetName(promptLabel, Strings.Get(12220));
            SetSize(promptLabel, new System.Drawing.Size(150, 13));
            SetText(promptLabel, Strings.Get(16478));
            AddControl(GetPageControls(this), optionsGroupBox);
            ResumeControlLayout(optionsGroupBox, false);
            PerformControlLayout(optionsGroupBox);
            ResumePageLayout(this, false);
        }
        /// <summary>
        /// Throws if the argument is not a RadioButton; returns that button's Value.
        /// </summary>
        internal static bool IsOptionChecked(object a)
        {
            return ((RadioButton)a).Value;
        }
        internal static DialogResult ShowWarning(object a)
        {
            return MessageBox.Warning((string)a);
        }
        /// <summary>
        /// Returns the static Action value as it is, typed as object.
        /// </summary>
        internal static object GetAction()
        {
            return Action;
        }
        internal static DialogResult ShowError(object a)
        {
            return MessageBox.Error((string)a);
        }
        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }
        internal static void SuspendPageLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }
        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }
        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }
        internal static void SetText(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
        }
        internal static void SetAllowNull(object a, bool value)
        {
            ((RadioButtonBase)a).AllowNull = value;
        }
        internal static void SetAutoSize(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).AutoSize = b;
        }
        internal static void SetLocation(object a, Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }
        internal static void SetName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }
        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }
        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }
        internal static void SetTabStop(object a, bool b)
        {
            ((System.Windows.Forms.RadioButton)a).TabStop = b;
        }
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((System.Windows.Forms.ButtonBase)a).UseVisualStyleBackColor = b;
        }
        internal static object GetPageControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }
        /// <summary>
        /// Passing false resumes layout without running pending layout at once;
        /// PerformControlLayout is then called on its own.
        /// </summary>
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
        internal static void PerformControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }
        internal static void ResumePageLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }
    }
}
