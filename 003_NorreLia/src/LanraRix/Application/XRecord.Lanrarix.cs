/*
 * Wraps an AutoCAD Xrecord and lets callers build one directly from a list of values that become
 * its data buffer.
 */
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.DatabaseServices;

using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
	public class XRecord : DBObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public XRecord() { Refrence= new Xrecord(); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XRecord(params object[] values)
		{
			Refrence = new Xrecord(); Data = new ResultBuffer(values);
		}

		new Xrecord Refrence { [MethodImpl(MethodImplOptions.NoInlining)] get => base.Refrence as Xrecord; [MethodImpl(MethodImplOptions.NoInlining)] set => base.Refrence = value; }

		/// <summary>
		/// The setter stores the wrapped buffer's Refrence in the Xrecord, and the getter wraps
		/// whatever buffer the Xrecord currently holds.
		/// </summary>
		public ResultBuffer Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Data.ToXObject<ResultBuffer>();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Refrence.Data = value.Refrence;
		}
	}
}
