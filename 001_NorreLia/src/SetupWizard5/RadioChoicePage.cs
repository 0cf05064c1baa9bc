/*
 * A wizard page that offers two radio buttons inside a group box with a label. OnChecked stops the
 * page with a warning until one button's Value is true. Next asks the page registry for the
 * SetupWizard6 page when rdoYes is Checked, and for the SetupWizard7 page otherwise. The layout
 * code suspends layout on the group box and the page, then adds and configures the controls
 * through small static helpers that cast the object-typed fields. The "no" button sits above "yes"
 * (y 46 vs 72) and comes first in tab order (8 vs 9).
 */
namespace SetupWizard5
{
    using System.Runtime.CompilerServices;

    /// <summary>Wizard page with a yes/no choice</summary>
    internal class RadioChoicePage : NorreLia.UserInterface.WizardPage
    {
        /// <summary>label</summary>
        private object label;
        /// <summary>rdo_yes</summary>
        private object rdoYes;
        /// <summary>rdo_no</summary>
        private object rdoNo;
        /// <summary>group box</summary>
        private object groupBox;
        
        /// <summary>Requires one of the choices to be selected</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool OnChecked()
        {
            // This tests each button's Value, not Checked, so the check passes as soon as either
            // Value is true.
            if (!ReadRadioValue(rdoYes) && !ReadRadioValue(rdoNo))
            {
                // The warning text is looked up in the string table by index, and the DialogResult
                // it returns is ignored.
                ShowWarning(Resources2.Strings.o5WcDVaajB(18774));
                // Returning false here means base.OnChecked never runs, so the base page's own
                // checks only happen once a choice exists.
                return false;
            }

            return base.OnChecked();
        }

        /// <summary>Name of the next page</summary>
        public override string Next { [MethodImpl(MethodImplOptions.NoInlining)] get { return IsRadioChecked(rdoYes) ? WizardSetup2.WizardPageRegistry.FindPageName<SetupWizard6.RadioChoicePage>() : WizardSetup2.WizardPageRegistry.FindPageName<SetupWizard7.RadioChoicePage>(); } }
        
        /// <summary>MyInitializeComponent</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyInitializeComponent()
        {
            groupBox = new DockedGroupBoxUi.DockedGroupBox();
            rdoYes = new NorreLia.UserInterface.RadioButton();
            rdoNo = new NorreLia.UserInterface.RadioButton();
            label = new NorreLia.UserInterface.Label();
            SuspendControlLayout(groupBox);
            SuspendPageLayout(this);

            AddControl(GetChildControls(groupBox), rdoYes);
            AddControl(GetChildControls(groupBox), rdoNo);
            AddControl(GetChildControls(groupBox), label);
            SetControlText(groupBox, Resources2.Strings.o5WcDVaajB(18862));

            SetAllowNull(rdoYes, true);
            SetAutoSize(rdoYes, true);
            SetLocation(rdoYes, new System.Drawing.Point(9, 72));
            SetControlName5(rdoYes, Resources2.Strings.o5WcDVaajB(18906));
            SetSize(rdoYes, new System.Drawing.Size(43, 17));
            SetTabIndex(rdoYes, 9);
            SetTabStop(rdoYes, true);
            SetControlText(rdoYes, Resources2.Strings.o5WcDVaajB(18924));
            SetUseVisualStyleBackColor(rdoYes, true);

            SetAllowNull(rdoNo, true);
            SetAutoSize(rdoNo, true);
            SetLocation(rdoNo, new System.Drawing.Point(9, 46));
            SetControlName5(rdoNo, Resources2.Strings.o5WcDVaajB(18934));
            SetSize(rdoNo, new System.Drawing.Size(70, 17));
            SetTabIndex(rdoNo, 8);
            SetTabStop(rdoNo, true);
            SetControlText(rdoNo, Resources2.Strings.o5WcDVaajB(18962));
            SetUseVisualStyleBackColor(rdoNo, true);

            SetAutoSize(label, true);
            SetLocation(label, new System.Drawing.Point(6, 22));
            SetControlName5(label, Resources2.Strings.o5WcDVaajB(13702));
            SetSize(label, new System.Drawing.Size(225, 13));
            SetControlText(label, Resources2.Strings.o5WcDVaajB(18984));

            AddControl(GetPageControls(this), groupBox);
            ResumeControlLayout(groupBox, false);
            PerformControlLayout(groupBox);
            ResumePageLayout(this, false);
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PreloadHelpers()
        {
            // This only forwards to Bootstrapper.Warmup and keeps no state of its own.
            Bootstrap.Bootstrapper.Warmup();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadRadioValue(object a)
        {
            // The cast throws InvalidCastException for a field of another type, and member access
            // on a null field throws NullReferenceException.
            return ((NorreLia.UserInterface.RadioButton)(a)).Value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NorreLia.UserInterface.DialogResult ShowWarning(object a)
        {
            // The argument is cast to string before it is passed to MessageBox.Warning.
            return NorreLia.UserInterface.MessageBox.Warning(((string)(a)));
        }
        
        /// <summary>
        /// Next reads Checked, not Value, so when rdoYes is unchecked, including when nothing was
        /// picked, the SetupWizard7 page name is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object a)
        {
            return ((NorreLia.UserInterface.RadioButton)(a)).Checked;
        }
        
        /// <summary>
        /// Each SuspendLayout must be matched by a ResumeLayout, which the initializer calls on the
        /// group box first and then on the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)(a)).SuspendLayout();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendPageLayout(object a)
        {
            ((System.Windows.Forms.Control)(a)).SuspendLayout();
        }
        
        /// <summary>
        /// The ControlCollection is returned as object, and AddControl casts it back before adding
        /// to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object a)
        {
            return ((System.Windows.Forms.Control)(a)).Controls;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)(a)).Add(((System.Windows.Forms.Control)(b)));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((System.Windows.Forms.Control)(a)).Text = ((string)(b));
        }
        
        /// <summary>
        /// AllowNull belongs to NorreLia's RadioButtonBase, so this cast fails for a plain WinForms
        /// radio button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowNull(object a, bool value)
        {
            ((NorreLia.UserInterface.RadioButtonBase)(a)).AllowNull = value;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object a, bool b)
        {
            ((System.Windows.Forms.Control)(a)).AutoSize = b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.Control)(a)).Location = b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName5(object a, object b)
        {
            ((System.Windows.Forms.Control)(a)).Name = ((string)(b));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)(a)).Size = b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)(a)).TabIndex = b;
        }
        
        /// <summary>
        /// TabStop is set through the WinForms RadioButton type and UseVisualStyleBackColor through
        /// ButtonBase, so the NorreLia RadioButton has to derive from both for these casts to work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object a, bool b)
        {
            ((System.Windows.Forms.RadioButton)(a)).TabStop = b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((System.Windows.Forms.ButtonBase)(a)).UseVisualStyleBackColor = b;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageControls(object a)
        {
            return ((System.Windows.Forms.Control)(a)).Controls;
        }
        
        /// <summary>
        /// With false, ResumeLayout does not run the pending layout, which is why the initializer
        /// calls PerformLayout on the group box right after.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)(a)).ResumeLayout(b);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((System.Windows.Forms.Control)(a)).PerformLayout();
        }
        
        /// <summary>
        /// This is called last, after the group box has been added to the page and laid out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumePageLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)(a)).ResumeLayout(b);
        }
    }
}
