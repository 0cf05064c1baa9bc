/*
 * Wraps an AutoCAD color in the library's own Color type and exposes its color index, red, green
 * and blue channels, System.Drawing value and display name. Each constructor shown runs the
 * bootstrap warmup and InitializeInstance before it stores the AutoCAD color in the wrapped field.
 * That color is built from RGB bytes, from a color method and index, or handed in directly. Public
 * members reach the AutoCAD API only through the internal static helpers, which take and return
 * object and cast to the AutoCAD type. Equality, ==, != and the hash all defer to the wrapped
 * AutoCAD color, so two separate instances compare equal when their wrapped colors do.
 */
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0057 // Substring is not supported.
#pragma warning disable IDE0019 // Use pattern matching is not supported.
#pragma warning disable IDE0044 // Use 'readonly' modifier is not supported.
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Colors;
using NorreLia.Data;

namespace NorreLia.Application
{
	/// <summary>Represents a color.</summary>
	public sealed partial class Color
	{
		/// <summary>
		/// The only per-instance state; each getter, the equality operators and GetHashCode read
		/// it, and each constructor assigns it once after the warmup.
		/// </summary>
		internal Autodesk.AutoCAD.Colors.Color AutoCadColor;

		/// <summary>Create a color.</summary>
		/// <param name="red">The red, between 0-255.</param>
		/// <param name="green">The green, between 0-255.</param>
		/// <param name="blue">The blue, between 0-255.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(byte red, byte green, byte blue)
		{
			// The warmup and instance setup come before the AutoCAD color is created and stored.
			NorreLia.Application.Color.EnsureLoaded();
			NorreLia.Application.Color.InitializeInstance(this);
			// The byte parameters already hold each channel to 0-255, so no range check is needed
			// before the color is built.
			AutoCadColor = (Autodesk.AutoCAD.Colors.Color)NorreLia.Application.Color.CreateRgbColor(red, green, blue);
		}

		/// <summary>Create a color.</summary>
		/// <param name="method">The color method.</param>
		/// <param name="index">Value of the color.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(ColorMethod method, short index)
		{
			Autodesk.AutoCAD.Colors.ColorMethod method2;

			NorreLia.Application.Color.EnsureLoaded();
			NorreLia.Application.Color.InitializeInstance(this);
			// The library's ColorMethod value is converted to the matching AutoCAD enum before the
			// indexed color is created from it.
			method2 = Extension.ConvertEnum<Autodesk.AutoCAD.Colors.ColorMethod>(method);
			AutoCadColor = (Autodesk.AutoCAD.Colors.Color)NorreLia.Application.Color.CreateIndexedColor(method2, index);
		}

		/// <summary>Create a color.</summary>
		/// <param name="index">Index.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Color(short index)
			: this((Autodesk.AutoCAD.Colors.Color)NorreLia.Application.Color.CreateIndexedColor(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, index))
		{
			// The indexed color is built in the constructor initializer, before the chained
			// internal constructor runs EnsureLoaded and InitializeInstance; this body then calls
			// EnsureLoaded a second time.
			NorreLia.Application.Color.EnsureLoaded();
		}

		/// <summary>Create a color.</summary>
		/// <param name="autoCADColor">AutoCAD Color.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Color(Autodesk.AutoCAD.Colors.Color autoCADColor)
		{
			NorreLia.Application.Color.EnsureLoaded();
			NorreLia.Application.Color.InitializeInstance(this);
			// The given AutoCAD color reference is stored as passed, with no conversion.
			this.AutoCadColor = autoCADColor;
		}

		/// <summary>Gets the index.</summary>
		public int Index
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The short index from the AutoCAD color is widened to int.
				return NorreLia.Application.Color.GetColorIndex(AutoCadColor);
			}
		}

		/// <summary>Gets the red.</summary>
		public byte R
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return NorreLia.Application.Color.GetRed(AutoCadColor);
			}
		}

		/// <summary>Gets the green.</summary>
		public byte G
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return NorreLia.Application.Color.GetGreen(AutoCadColor);
			}
		}

		/// <summary>Gets the blue.</summary>
		public byte B
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return NorreLia.Application.Color.GetBlue(AutoCadColor);
			}
		}

		/// <summary>Gets the black.</summary>
		public static NorreLia.Application.Color Black
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Each read builds a new instance, so two reads are equal by == but are not the
				// same reference.
				return new NorreLia.Application.Color(ColorName.Black);
			}
		}

		/// <summary>Gets the red.</summary>
		public static NorreLia.Application.Color Red
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NorreLia.Application.Color(ColorName.Red);
			}
		}

		/// <summary>Gets the yellow.</summary>
		public static NorreLia.Application.Color Yellow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NorreLia.Application.Color(ColorName.Yellow);
			}
		}

		/// <summary>Gets the green.</summary>
		public static NorreLia.Application.Color Green
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NorreLia.Application.Color(ColorName.Green);
			}
		}

		/// <summary>Gets the cyan.</summary>
		public static NorreLia.Application.Color Cyan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NorreLia.Application.Color(ColorName.Cyan);
			}
		}

		/// <summary>Gets the blue.</summary>
		public static NorreLia.Application.Color Blue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NorreLia.Application.Color(ColorName.Blue);
			}
		}

		/// <summary>Gets the magenta.</summary>
		public static NorreLia.Application.Color Magenta
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NorreLia.Application.Color(ColorName.Magenta);
			}
		}

		/// <summary>Gets the color value.</summary>
		public System.Drawing.Color ColorValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return NorreLia.Application.Color.GetDrawingColor(AutoCadColor);
			}
		}

		/// <summary>Creates a color from a color index.</summary>
		/// <param name="colorIndex">Color index.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static NorreLia.Application.Color FromColorIndex(int colorIndex)
		{
			// The int is narrowed to short before the AutoCAD call; in an unchecked context 65537
			// becomes 1 and 32768 becomes -32768.
			Autodesk.AutoCAD.Colors.Color autoCADColor = (Autodesk.AutoCAD.Colors.Color)NorreLia.Application.Color.CreateIndexedColor(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, (short)colorIndex);
			return new NorreLia.Application.Color(autoCADColor);
		}

		/// <summary>Returns the display name of the color.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// The AutoCAD display name is returned as object and cast back to string.
			return (string)NorreLia.Application.Color.GetDisplayName(AutoCadColor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator !=(NorreLia.Application.Color a, NorreLia.Application.Color b)
		{
			return !(a == b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool operator ==(NorreLia.Application.Color a, NorreLia.Application.Color b)
		{
			// This catches both the same instance and both operands being null, which count as
			// equal.
			if (ReferenceEquals(a, b))
			{
				return true;
			}
			// Casting to object keeps this null test from calling this overloaded == again and
			// recursing.
			if ((object)a == null || (object)b == null)
			{
				return false;
			}
			// With both operands non-null, the result comes from the AutoCAD color == operator on
			// the wrapped values.
			return NorreLia.Application.Color.AreAutoCadColorsEqual(a.AutoCadColor, b.AutoCadColor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			// An object that is not a Color is never equal, so false is returned for it.
			NorreLia.Application.Color color = obj as NorreLia.Application.Color;
			// The object cast keeps the null test off the overloaded operator.
			if ((object)color == null)
			{
				return false;
			}
			// AreEqual casts both arguments back to Color and goes through ==, so Equals and ==
			// give the same answer.
			return NorreLia.Application.Color.AreEqual(this, color);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// The hash comes from the wrapped AutoCAD color, the same value that == compares.
			return AutoCadColor.GetHashCode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EnsureLoaded()
		{
			// Every constructor calls this warmup, so it runs again for each instance created.
			Bootstrap.Bootstrapper.Warmup();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateRgbColor(byte a, byte b, byte c)
		{
			return Autodesk.AutoCAD.Colors.Color.FromRgb(a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateIndexedColor(Autodesk.AutoCAD.Colors.ColorMethod a, short b)
		{
			return Autodesk.AutoCAD.Colors.Color.FromColorIndex(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short ConvertToShort(object a)
		{
			// Convert.ToInt16 throws OverflowException outside -32768 to 32767 and rounds
			// fractions to the nearest even number, so 2.5 becomes 2.
			return System.Convert.ToInt16(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short GetColorIndex(object a)
		{
			// The argument must be an AutoCAD color; any other type throws InvalidCastException at
			// this cast, and the same holds for the other getters below.
			return ((Autodesk.AutoCAD.Colors.Color)a).ColorIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte GetRed(object a)
		{
			return ((Autodesk.AutoCAD.Colors.Color)a).Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte GetGreen(object a)
		{
			return ((Autodesk.AutoCAD.Colors.Color)a).Green;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte GetBlue(object a)
		{
			return ((Autodesk.AutoCAD.Colors.Color)a).Blue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetDrawingColor(object a)
		{
			return ((Autodesk.AutoCAD.Colors.Color)a).ColorValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisplayName(object a)
		{
			return ((Autodesk.AutoCAD.Colors.Color)a).ColorNameForDisplay;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreEqual(object a, object b)
		{
			return (NorreLia.Application.Color)a == (NorreLia.Application.Color)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AreAutoCadColorsEqual(object a, object b)
		{
			// Both arguments are cast to the AutoCAD type so that the comparison uses the AutoCAD
			// == operator.
			return (Autodesk.AutoCAD.Colors.Color)a == (Autodesk.AutoCAD.Colors.Color)b;
		}
	}
}
