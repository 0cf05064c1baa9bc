/*
 * Abstract base for the fixed-size buttons: it starts at 75 by 23, shows Size as read-only in the
 * designer and gives it a protected setter so only subclasses can resize it, and offers Width and
 * Height as read-only views of Size.
 */
using System.ComponentModel;
using System.Drawing;

namespace NorreLia.UserInterface
{
    public abstract class ButtonFix : Button
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ButtonFix()
        {
            base.Size = new Size(75, 23);
        }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Size Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => base.Size;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected set => base.Size = value;
        }

        /// <summary>
        /// Hides Control.Width with a getter-only version, so assigning Width through a ButtonFix
        /// reference does not compile, while assigning it through a Control reference uses the base
        /// setter.
        /// </summary>
        [ReadOnly(true)]
        public int Width
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Size.Width;
        }

        [ReadOnly(true)]
        public int Height
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => Size.Height;
        }
    }
}
