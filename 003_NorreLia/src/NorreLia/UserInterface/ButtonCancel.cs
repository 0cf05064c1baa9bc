/*
 * A fixed-size Cancel button anchored to the bottom right. When CloseOnClick is on and the button
 * sits on a FormBase, a click sets the form's DialogResult to Cancel and then calls the form's
 * OnClose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ButtonCancel : ButtonFix
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _CloseOnClick;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonCancel()
        {
            // Text and Anchor here read the hiding getters, which return constants, and copy those
            // values into the real base properties; the hiding properties have no setters, so this
            // is the only place the values are applied.
            base.Text = Text;
            base.Anchor = Anchor;
            CloseOnClick = true;
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => "Cancel";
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
            // FindForm can return null or a form that is not a FormBase; in both cases the cast
            // gives null and the click does nothing beyond the base click handling.
            FormBase formBase = FindForm() as FormBase;
            if (CloseOnClick)
                if (formBase != null)
                {
                    // DialogResult is set before OnClose is called, so the result is already in
                    // place when OnClose runs.
                    formBase.DialogResult = NorreLia.UserInterface.DialogResult.Cancel;
                    formBase.OnClose();
                }
        }
    }
}
