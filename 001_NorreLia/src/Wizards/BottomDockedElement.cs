namespace Wizards
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using NorreLia.UserInterface;

    internal class BottomDockedElement : WizardElements
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), DefaultValue(DockStyle.Bottom)]
        public DockStyle DefaultDock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Always Bottom, whatever the control's real Dock value is; this member hides the
                // base one rather than overriding it.
                return DockStyle.Bottom;
            }
        }

        /// <summary>
        /// Sets the real Dock on any Control; the cast throws if control is not one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control) control).Dock = dock;
        }
    }
}
