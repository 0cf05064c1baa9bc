/*
 * Holds a tool palette as a list of ToolPaletteUserControl items and links each item added through
 * Add back to this palette. It also stores the name, size, minimum size, command and owning
 * document that IToolPalette exposes. Editor is read through Document, so Document must be set
 * before Editor is used.
 */
using NorreLia.Application;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace NorreLia.UserInterface
{
	public abstract class ToolPalette : List<ToolPaletteUserControl>, IToolPalette
	{
		#region Fields

		private Document document;

		private string name;

		private Size minimumSize;

		private Size size;

		private string command;

		#endregion
		#region Constructors

		#region ToolPalette Methods
		
		public ToolPalette()
		{
		}

		#endregion
		#endregion

		#region Properties

		[
		Browsable( false ),
		DefaultValue( false )
		]
		public Document Document
		{
			get { return document; }
			set { document = value; }
		}

		public Editor Editor
		{
			get { return Document.Editor; }
		}

		#endregion
		#region Methods
		
		#region ToolPalette Methods

		/// <summary>
		/// Extends the base <see cref="List{T}.Add"/>.
		/// </summary>
		/// <param name="item"></param>
		public new void Add( ToolPaletteUserControl item )
		{
			// The palette is assigned before the item joins the list; a call made through a
			// List<ToolPaletteUserControl> reference runs the base Add instead and leaves
			// ToolPalette unassigned.
			item.ToolPalette = this;

			base.Add( item );
		}

		#endregion
		#region IToolPalette Implementation

		public virtual void OnLoad()
		{
		}

		public virtual void OnClosing()
		{
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public Size MinimumSize
		{
			get { return minimumSize; }
			set { minimumSize = value; }
		}

		public Size Size
		{
			get { return size; }
			set { size = value; }
		}

		public string Command
		{
			get { return command; }
			set { command = value; }
		}

		public System.Collections.Generic.IEnumerable<IUserControl> UserControls
		{
			// ToArray takes a copy of the list, and OfType then keeps only the items that
			// implement IUserControl.
			get { return ToArray().OfType<IUserControl>(); }
		}
		
		#endregion
		#endregion
	}
}
