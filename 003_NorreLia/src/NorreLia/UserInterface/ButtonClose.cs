/*
 * A fixed-size Close button anchored to the bottom right. When CloseOnClick is on and the button
 * sits on a FormBase, a click records a Cancel dialog result and calls the form's OnClose, just as
 * the Cancel button does; the two differ only in their caption.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ButtonClose : ButtonFix
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _CloseOnClick;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonClose()
        {
            // Copies the constant caption and the bottom-right anchor from the read-only hiding
            // properties into the base control, because those properties cannot be assigned.
            base.Text = Text;
            base.Anchor = Anchor;
            CloseOnClick = true;
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => "Close";
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AnchorStyles Anchor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => AnchorStyles.Right | AnchorStyles.Bottom;
        }

        [DefaultValue(true)]
        public bool CloseOnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _CloseOnClick;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _CloseOnClick = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // If FindForm returns null or a form that is not a FormBase, nothing is closed.
            FormBase formBase = FindForm() as FormBase;
            if (CloseOnClick)
                if (formBase != null)
                {
                    // The result is Cancel rather than a separate value, so code reading
                    // DialogResult sees the same value it would after the Cancel button.
                    formBase.DialogResult = NorreLia.UserInterface.DialogResult.Cancel;
                    formBase.OnClose();
                }
        }
    }
}
