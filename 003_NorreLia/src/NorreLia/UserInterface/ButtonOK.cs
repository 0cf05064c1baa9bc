/*
 * A fixed-size OK button anchored to the bottom right, whose click can hand the form's
 * check-and-submit step to its FormBase.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ButtonOK : ButtonFix
    {
        /// <summary>
        /// Public field behind SubmitOnClick; writing to it directly has the same effect as setting
        /// the property.
        /// </summary>
        public bool _SubmitOnClick;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonOK()
        {
            _SubmitOnClick = true;
            // Copies the constant caption and anchor from the read-only hiding properties into the
            // base control.
            base.Text = Text;
            base.Anchor = Anchor;
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => "OK";
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AnchorStyles Anchor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => AnchorStyles.Right | AnchorStyles.Bottom;
        }

        [DefaultValue(true)]
        public bool SubmitOnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _SubmitOnClick;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _SubmitOnClick = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnClick(EventArgs e)
        {
            // The base click runs first, so Click handlers run before the form's CheckAndSubmit is
            // called.
            base.OnClick(e);
            FormBase formBase = FindForm() as FormBase;
            // Submission runs on a click inside a FormBase when SubmitOnClick is set.
            if (_SubmitOnClick && formBase != null)
                formBase.CheckAndSubmit();
        }
    }
}
