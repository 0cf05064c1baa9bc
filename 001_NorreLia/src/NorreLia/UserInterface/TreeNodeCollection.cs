/*
 * Wraps a WinForms TreeNodeCollection and forwards add, remove, count, indexing and array copies
 * to it. It also finds a node by its exact runtime type. Only code in this assembly can construct
 * it, around a collection that already exists.
 */
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorreLia.UserInterface
{
	public class TreeNodeCollection
	{
		#region Fields

		private System.Windows.Forms.TreeNodeCollection innerCollection;

		#endregion
		#region Constructors

		#region TreeNodeCollection Methods

		internal TreeNodeCollection( System.Windows.Forms.TreeNodeCollection collection )
		{
			// With a null collection InnerCollection stays null, and each member then throws
			// NullReferenceException.
			if( collection == null )
			{
				return;
			}

			InnerCollection = collection;
		}

		#endregion
		#endregion

		#region Properties

		internal System.Windows.Forms.TreeNodeCollection InnerCollection
		{
			get { return innerCollection; }
			set { innerCollection = value; }
		}

		public TreeNode this[ string key ]
		{
			get
			{
				return InnerCollection[ key ] as TreeNode;
			}
		}

		public TreeNode this[ int index ]
		{
			get
			{
				return InnerCollection[ index ] as TreeNode;
			}
		}

		#endregion
		#region Methods
		
		#region TreeNodeCollection Methods

		public void Add( TreeNode node )
		{
			InnerCollection.Add( node );
		}

		public void Remove( TreeNode node )
		{
			InnerCollection.Remove( node );
		}

		public int Count
		{
			get { return InnerCollection.Count; }
		}

		public TreeNode Get<T>() where T : TreeNode
		{
			// Matches the exact type and skips subclasses; SingleOrDefault returns null when no
			// node matches and throws InvalidOperationException when two or more do.
			return InnerCollection.OfType<TreeNode>().SingleOrDefault( p => p.GetType() == typeof( T ) );
		}

		public TreeNode[] ToArray()
		{
			return InnerCollection.OfType<TreeNode>().ToArray();
		}

		#endregion
		#endregion
	}
}
