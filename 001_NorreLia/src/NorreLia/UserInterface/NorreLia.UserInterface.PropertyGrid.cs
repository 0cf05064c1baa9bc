using System;
using System.ComponentModel;
using NorreLia.Data;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Reflection;

namespace NorreLia.UserInterface
{
	/// <summary>
	/// Property grid that fills its container, shows editable properties only and exposes its
	/// toolbar.
	/// </summary>
	public class PropertyGrid : System.Windows.Forms.PropertyGrid
	{
		#region Constructors

		public PropertyGrid() : base()
		{
			// Set before the toolbar lookup; the Dock property below hides this setter from users
			// of this type, so the grid always fills its container here.
			Dock = DockStyle.Fill;
			// Only properties carrying EditableAttribute(true) are listed; properties without that
			// attribute value are left out of the grid.
			BrowsableAttributes = new AttributeCollection(new EditableAttribute(true));

			ToolbarFinder();
		}
		
		#endregion Constructors
		#region Overridden Properties

		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		new public DockStyle Dock 
		{ 
			get { return base.Dock; }
			private set { base.Dock = value; }
		}

		/// <summary>Gets or sets the child ToolStrip of the PropertyGrid.</summary>
		/// <value>The child <see cref="ToolStrip"/> of the PropertyGrid.</value>
		[Browsable(true)]
		[DisplayName("Toolstrip")]
		[Description("Toolbar object")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public ToolStrip ToolStrip { get; private set; }
		#endregion Overridden Properties
		#region Methods
		#region Private Methods

		/// <summary>
		/// Looks up the toolbar object of the PropertyGrid through reflection,
		/// since it is not exposed as a public member.
		/// </summary>
		private void ToolbarFinder()
		{
			Type propertyGridType	  = typeof(System.Windows.Forms.PropertyGrid);
			// Reads the base grid's non-public instance field named ToolStrip, in any letter case
			// (toolStrip in .NET), through reflection; the cast fails
			// with an exception if the value found is not a ToolStrip.
			ToolStrip				  = (ToolStrip)propertyGridType.InvokeMember(
				"ToolStrip",
				System.Reflection.BindingFlags.GetField | 
				System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.NonPublic |
				System.Reflection.BindingFlags.IgnoreCase,
				null,
				this,
				null);
		}

		#endregion Private Methods
		#endregion Methods
	}
}
