namespace NorreLia.UserInterface
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public abstract partial class WizardElements : UserControl
    {
        [ReadOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Padding Padding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Padding padding = GetControlPadding(this);
                return padding;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                SetControlPadding(this, value);
            }
        }

        public Size Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Size size = GetControlSize(this);
                return size;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                SetControlSize(this, value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Padding GetControlPadding(object a)
        {
            Padding padding = ((Control) a).Padding;
            return padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object a, Padding b)
        {
            ((Control) a).Padding = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetControlSize(object a)
        {
            Size size = ((Control) a).Size;
            return size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object a, Size b)
        {
            ((Control) a).Size = b;
        }
    }
}
