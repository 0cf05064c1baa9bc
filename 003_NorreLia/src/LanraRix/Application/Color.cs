/*
 * Wraps an AutoCAD colour built from RGB bytes, from a colour method with an index, from a bare
 * index, or from a ColorName whose numeric value is used as the index. Each named static property
 * creates a fresh instance on every access, so no two callers receive the same object. Equality,
 * inequality and hashing all defer to the wrapped AutoCAD colour, and ToString returns its display
 * name.
 */
using System;
using System.Runtime.CompilerServices;

using Autodesk.AutoCAD.Colors;
using LanraRix.Data;
using NorreLia.Data;

namespace Lanrarix.Application
{
	public sealed class Color : WObject
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(byte red, byte green, byte blue)
		{ Refrence = global::Autodesk.AutoCAD.Colors.Color.FromRgb(red, green, blue); }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(ColorMethod method, short index)
		{
			// The library's ColorMethod value is converted to AutoCAD's own ColorMethod enum
			// before the index is applied through FromColorIndex.
			global::Autodesk.AutoCAD.Colors.ColorMethod color = method.ConvertEnum<global::Autodesk.AutoCAD.Colors.ColorMethod>();
			Refrence = global::Autodesk.AutoCAD.Colors.Color.FromColorIndex(color, index);
		}
		/// <summary>
		/// A bare index is always treated as a plain colour index (ByAci).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(short index)
		{ Refrence = global::Autodesk.AutoCAD.Colors.Color.FromColorIndex(global::Autodesk.AutoCAD.Colors.ColorMethod.ByAci, index); }

		/// <summary>
		/// The enum value is cast to short and passed to the bare-index constructor, so ColorName
		/// members act as plain colour indices.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(ColorName name) : this((short)name) { }

		internal new global::Autodesk.AutoCAD.Colors.Color Refrence
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => base.Refrence as global::Autodesk.AutoCAD.Colors.Color;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set => base.Refrence = value;
		}

		/// <summary>
		/// Index, R, G and B are read-only views of the wrapped colour, so changing a colour means
		/// constructing a new one.
		/// </summary>
		public int Index
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.ColorIndex;
		}

		public byte R
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Red;
		}

		public byte G
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Green;
		}

		public byte B
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.Blue;
		}

		public static Color Black
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Black);
		}

		public static Color Red
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Red);
		}

		public static Color Yellow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Yellow);
		}

		public static Color Green
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Green);
		}

		public static Color Cyan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Cyan);
		}

		public static Color Blue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Blue);
		}

		public static Color Magenta
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(ColorName.Magenta);
		}

		/// <summary>
		/// Built from the raw index 8 through the bare-index constructor rather than from a
		/// ColorName member.
		/// </summary>
		public static Color Gray
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => new Color(8);
		}

		public System.Drawing.Color ColorValue
        {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => Refrence.ColorValue;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Refrence.ColorNameForDisplay;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=(Color a, Color b)
		{
			return !(a == b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==(Color a, Color b)
		{
			// Compares the two wrapped AutoCAD colours with whatever == that type defines, so the
			// result depends on how that type defines equality.
			return a.Refrence == b.Refrence;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			Color color = (Color)obj;
			return this == color;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			return Refrence.GetHashCode();
		}
	}
}
