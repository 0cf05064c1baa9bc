/*
 * Groups the text settings of one dimension, holding only its owner and storing no values of its
 * own. Every property goes through Owner.Refrence on each call, so reads reflect the live AutoCAD
 * dimension and writes change it directly.
 */
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.DatabaseServices;

using LanraRix.Data;
using NorreLia.Data;
using Lanrarix.Application.Global;
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application
{
	public class DimentionText
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DimentionText(Dimension owner) : base()
		{ Owner = owner; }

		/// <summary>
		/// Set once by the constructor; the private setter keeps other code from pointing this text
		/// view at another dimension.
		/// </summary>
		private Dimension Owner { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		public string Contents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.DimensionText;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.DimensionText = value;
		}

		public double Rotation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.TextRotation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.TextRotation = value;
		}

		public double Height
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.Dimtxt;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.Dimtxt = value;
		}

		/// <summary>
		/// Reads convert the raw integer through ConvertEnum, while writes cast the enum straight
		/// back to int, so the enum's numeric values must match the integers AutoCAD stores.
		/// </summary>
		public DimensionTextVerticalMode VerticalMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.Dimjust.ConvertEnum<DimensionTextVerticalMode>();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.Dimjust = (int)value;
		}

		public DimensionTextHorizontalMode HorizontalMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.Dimtad.ConvertEnum<DimensionTextHorizontalMode>();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.Dimtad = (int)value;
		}

		public DimensionTextMoveMode MoveMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.Dimtmove.ConvertEnum<DimensionTextMoveMode>();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.Dimtmove = (int)value;
		}

		/// <summary>
		/// Location and StyleId convert between AutoCAD types and Lanrarix wrappers in both
		/// directions, passing each wrapper's Refrence on write.
		/// </summary>
		public Geometry.Global.Point Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Owner.Refrence.TextPosition.ToPoint();
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.TextPosition = value.Refrence;
		}

		public ObjectId StyleId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { ObjectId result = Owner.Refrence.TextStyleId.ToObjectId(); return result; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => Owner.Refrence.TextStyleId = value.Refrence;
		}
	}
}
