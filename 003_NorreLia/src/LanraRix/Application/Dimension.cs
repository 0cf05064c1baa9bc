/*
 * Abstract base for dimension wrappers; it narrows the stored reference to an AutoCAD dimension
 * and exposes that dimension's style and text settings.
 */
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.DatabaseServices;

using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
	public abstract class Dimension : Entity
	{
		/// <summary>
		/// Each dimension creates one DimentionText tied to itself, which reads this object's
		/// Refrence on every access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Dimension() : base() { Text = new DimentionText(this); }

		protected internal new global::Autodesk.AutoCAD.DatabaseServices.Dimension Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as global::Autodesk.AutoCAD.DatabaseServices.Dimension;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		public DimentionText Text { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

		/// <summary>
		/// Declared virtual, so a derived dimension may override how the style is read or written.
		/// </summary>
		public virtual ObjectId StyleId 
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { ObjectId result = Refrence.DimensionStyle.ToObjectId(); return result; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Refrence.DimensionStyle = value.Refrence;
		}
	}
}
