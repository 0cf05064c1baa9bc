using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// Numeric box whose editing, binding, tab and null settings are hidden from the designer and
	/// cannot be set through this type.
	/// </summary>
	public class ReadOnlyDoubleBox : DoubleBox
	{
		#region Properties
		#region Overridden Properties

		/// <summary>
		/// The new keyword only hides the member when the control is used as ReadOnlyDoubleBox;
		/// through a DoubleBox reference the base property is still reached.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		new public bool ReadOnly 
		{ 
			get { return base.ReadOnly; }
			private set { base.ReadOnly = value; }
		}
		
		/// <summary>Determines whether a control can be prevented from associating with the databound value of its parent control</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		new public bool Bind
		{ 
			get { return base.Bind; }
			private set { base.Bind = value; }
		}

		/// <summary>Sets whether a control can be tabbed-to (focused) by the user</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		new public bool TabStop
		{ 
			get { return base.TabStop; }
			private set { base.TabStop = value; }
		}

		/// <summary>Determines the tabbing order amongst members of a form</summary>
		/// <value>The tabbing order</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		new public int TabIndex
		{ 
			get { return base.TabIndex; }
			private set { base.TabIndex = value; }
		}

		/// <summary>Sets whether a given control can accept the <see langword="null" /> value.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		new public bool AllowNull
		{ 
			get { return base.AllowNull; }
			private set { base.AllowNull = value; }
		}
		#endregion Overridden Properties
		#endregion Properties
	}
}
