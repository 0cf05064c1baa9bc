/*
 * Tool strip combo box that, when Strech is set, widens itself to fill the width the owner strip
 * has left after its overflow button and every item that does not stretch. That leftover width is
 * shared evenly among all stretching combo boxes, and each box keeps at least its default width.
 * Without Strech it sizes like the base control.
 */
using Autodesk.AutoCAD.Runtime;
using Microsoft.Win32;
using System.Drawing;
using System.Windows.Forms;

namespace NorreLia.UserInterface
{
	public class ToolStripComboBox : System.Windows.Forms.ToolStripComboBox
	{
		#region Fields

		private bool strech;

		#endregion
		#region Constructors

		#region ToolStripComboBox Methods

		public ToolStripComboBox()
		{
		}

		public ToolStripComboBox( string name )
			: base( name )
		{
		}

		#endregion
		#endregion

		#region Properties

		public bool Strech
		{
			get { return strech; }
			set { strech = value; }
		}

		#endregion
		#region Methods
		
		#region Overrides

		/// <summary>
		/// Overriden implementation.
		/// </summary>
		/// <param name="constrainingSize"></param>
		/// <returns></returns>
		public override Size GetPreferredSize( Size constrainingSize )
		{
			int count = 0;

			if( Strech )
			{
				// Stretching applies only to an item shown in place in a horizontal strip;
				// otherwise the item keeps DefaultSize.
				if( IsOnOverflow || Owner.Orientation == Orientation.Vertical )
				{
					return DefaultSize;
				}

				var width = Owner.DisplayRectangle.Width;

				#region Excluding OverflowButton

				if( Owner.OverflowButton is ToolStripItem )
				{
					var button = ( ToolStripItem ) Owner.OverflowButton;

					if( button.Visible )
					{
						width -= button.Width;
						width -= button.Margin.Horizontal;
					}
				}

				#endregion

				#region Excluding all Sibling Items

				foreach( ToolStripItem item in Owner.Items )
				{
					if( item.IsOnOverflow )
					{
						continue;
					}

					// A stretching box, this one included, gives up only its margin here, because
					// its own width is the value being computed.
					if( item is ToolStripComboBox && ( ( ToolStripComboBox ) item ).Strech )
					{
						count++;
						width -= item.Margin.Horizontal;
						continue;
					}

					width -= item.Width;
					width -= item.Margin.Horizontal;
				}

				#endregion

				#region Calculating the final output

				// Example: 500 pixels left with two stretching boxes gives each 250; a share below
				// DefaultSize.Width is raised to that width, so the strip can grow past its space.
				if( count > 1 )
				{
					width /= count;
				}

				if( width < DefaultSize.Width )
				{
					width = DefaultSize.Width;
				}

				#endregion

				var size = base.GetPreferredSize( constrainingSize );

				size.Width = width;

				return size;
			}
			else
			{
				return base.GetPreferredSize( constrainingSize );
			}
		}
		
		#endregion
		#endregion
	}
}
