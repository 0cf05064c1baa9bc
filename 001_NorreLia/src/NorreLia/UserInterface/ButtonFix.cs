using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// Base class for the fixed buttons (not designer).
	/// </summary>
	public abstract class ButtonFix : Button
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ReadOnly(true)]
		public new Size Size
		{
			get
			{
				return base.Size;
			}
			// The setter is protected, so only derived buttons can change the size and designers
			// cannot.
			protected set
			{
				base.Size = value;
			}
		}
		
		/// <summary>
		/// Gets the button's Width.
		/// </summary>
		[ReadOnly(true)]
		public int Width
		{
			get
			{
				// Width and Height are read from Size.
				return base.Size.Width;
			}
		}

		/// <summary>
		/// Gets the button's Height.
		/// </summary>
		[ReadOnly(true)]
		public int Height
		{
			get
			{
				return base.Size.Height;
			}
		}
	}
}
