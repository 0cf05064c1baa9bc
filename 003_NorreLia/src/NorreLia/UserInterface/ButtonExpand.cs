/*
 * A small toggle button that grows or shrinks its form by Expand pixels, across or down, each time
 * it is clicked. Value holds the expanded state; setting it updates the arrow caption and resizes
 * the form, and a click simply flips Value. With MakeParentCentered on, the form is also moved by
 * half the amount so its centre stays in place, and it is hidden while it moves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
    public class ButtonExpand : ButtonFix
    {
        private ButtonExpandType _Type;
        private int _Expand;
        private bool _Value;
        private bool _MakeParentCentered;
        private string left;
        private string right;
        private string top;
        private string buttom;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonExpand()
        {
            _Type = ButtonExpandType.Horizontal;
            // Default expansion is 100 pixels, matching DefaultValue(100).
            _Expand = 100;
            _Value = false;
            _MakeParentCentered = false;
            left = "←";
            right = "→";
            top = "↑";
            buttom = "↓";
            // The Size getter always returns 23 by 23, so this line applies that fixed square
            // through the protected setter.
            Size = Size;
            base.Anchor = Anchor;
        }

        [ReadOnly(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => base.Text;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set => base.Text = value;
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size Size
        {
            // Reads always report 23 by 23 whatever base.Size holds.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => new Size(23, 23);
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => base.Size = value;
        }

        [DefaultValue(ButtonExpandType.Horizontal)]
        public ButtonExpandType Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _Type;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _Type = value;
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AnchorStyles Anchor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => AnchorStyles.Right | AnchorStyles.Bottom;
        }

        [DefaultValue(100)]
        public int Expand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _Expand;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _Expand = value;
        }

        [Browsable(false)]
        [ReadOnly(true)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _Value;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _Value = value;
                setStatus(_Value);
            }
        }

        [DefaultValue(false)]
        public bool MakeParentCentered
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _MakeParentCentered;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => _MakeParentCentered = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Value = !Value;
        }

        /// <summary>
        /// Caption shown while collapsed: a right arrow for Horizontal and a down arrow for any
        /// other Type.
        /// </summary>
        private string start
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _Type == ButtonExpandType.Horizontal ? right : buttom;
        }

        /// <summary>
        /// Caption shown while expanded: a left arrow for Horizontal and an up arrow for any other
        /// Type.
        /// </summary>
        private string end
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _Type == ButtonExpandType.Horizontal ? left : top;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setStatus(bool status)
        {
            Text = status ? end : start;
            System.Windows.Forms.Form form = FindForm();
            // With no form, such as before the button is placed on one, only the caption changes.
            if (form != null)
            {
                // sign is 1 when collapsing and -1 when expanding, and the size changes by -sign
                // times Expand; with Expand 100, expanding adds 100 to the size and collapsing
                // takes 100 away.
                int sign = status ? -1 : 1;
                // Only Horizontal and Vertical resize the form; any other Type value changes just
                // the caption.
                if (_Type == ButtonExpandType.Horizontal)
                {
                    // Horizontal with Expand 100: expanding moves Left by -50 and widens the form
                    // by 100. An odd amount such as 101 is divided with truncation toward zero, so
                    // the form moves by 50 in either direction.
                    if (_MakeParentCentered)
                    {
                        form.Visible = false;
                        form.Left += sign * Expand / 2;
                    }

                    form.Width += -sign * Expand;
                    // Visible is set to true even when centering is off, so toggling also shows a
                    // form that was hidden.
                    form.Visible = true;
                }
                else if (_Type == ButtonExpandType.Vertical)
                {
                    if (_MakeParentCentered)
                    {
                        form.Visible = false;
                        // Vertical with Expand 100: expanding moves Top by -50 and heightens by
                        // 100, keeping the centre fixed.
                        form.Top += sign * Expand / 2;
                    }

                    form.Height += -sign * Expand;
                    form.Visible = true;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Sets the collapsed caption when the control is created, whatever Value holds at that
            // point, because only Value's setter updates Text otherwise.
            Text = start;
        }
    }
}
