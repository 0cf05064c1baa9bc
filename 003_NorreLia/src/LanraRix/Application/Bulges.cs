/*
 * Gives indexed access, by vertex, to the bulge values of one polyline, forwarding each get and
 * set to the AutoCAD polyline behind the parent wrapper.
 */
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;

namespace Lanrarix.Application
{
	public class Bulges
	{

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Bulges(Polyline parent) : base() { Parent = parent; }

		/// <summary>
		/// Resolved through Parent on every access, so a replaced parent reference is picked up
		/// without rebuilding this object.
		/// </summary>
		internal global::Autodesk.AutoCAD.DatabaseServices.Polyline Refrence { [MethodImpl(MethodImplOptions.NoInlining)] get => Parent.Refrence; }

		public Polyline Parent { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

		public double this[int i]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.GetBulgeAt(i);
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Refrence.SetBulgeAt(i, value);
		}
	}
}
