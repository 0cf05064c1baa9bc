/*
 * Wraps a host color so callers can build index colors or true RGB colors and compare them by
 * value. Every constructor and factory stores a host color in Refrence. Equality, hashing, channel
 * reads and the display name all delegate to that stored color.
 */
using NorreLia.Data;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Colors;

namespace NorreLia.Application
{
    public sealed class Color
    {
        internal Autodesk.AutoCAD.Colors.Color Refrence;

        public Color(byte red, byte green, byte blue) { Refrence = Autodesk.AutoCAD.Colors.Color.FromRgb(red, green, blue); }
        public Color(ColorMethod method, short index) {
           // The library's method enum is mapped onto the host's ColorMethod by ConvertEnum before
           // the index is applied.
           var colorMethod=method.ConvertEnum<Autodesk.AutoCAD.Colors.ColorMethod>();
            Refrence = Autodesk.AutoCAD.Colors.Color.FromColorIndex(colorMethod, index);
        }
        /// <summary>
        /// An index alone is taken as a colour index, with the host's index method ByAci.
        /// </summary>
        public Color(short index):this(Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, index)) { }
        /// <summary>
        /// The enum value is cast to short and used as a colour index.
        /// </summary>
        public Color(ColorName name) : this((short)name) { }
        internal Color(Autodesk.AutoCAD.Colors.Color autoCADColor) { Refrence = autoCADColor; }
        public int Index { get => Refrence.ColorIndex; }
        public byte R { get => Refrence.Red; }
        public byte G { get => Refrence.Green; }
        public byte B { get => Refrence.Blue; }

        /// <summary>
        /// Each named color returns a new instance on every read, so compare with == or Equals, not
        /// by reference.
        /// </summary>
        public static Color Black { get => new Color(ColorName.Black); }
        public static Color Red { get => new Color(ColorName.Red); }
        public static Color Yellow { get => new Color(ColorName.Yellow); }
        public static Color Green { get => new Color(ColorName.Green); }
        public static Color Cyan { get => new Color(ColorName.Cyan); }
        public static Color Blue { get => new Color(ColorName.Blue); }
        public static Color Magenta { get => new Color(ColorName.Magenta); }
        /// <summary>
        /// True colors by red, green and blue, as the style classes name them.
        /// </summary>
        public static Color FromArgb(int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue);
        /// <summary>
        /// White and LightGray are true colors built from RGB channels, unlike the named colors
        /// above, which are index colors.
        /// </summary>
        public static Color White { get => new Color(255, 255, 255); }
        public static Color LightGray { get => new Color(211, 211, 211); }
        public System.Drawing.Color ColorValue { get => Refrence.ColorValue; }
        /// <summary>
        /// Uses color method ByAci, as the short index constructor does, so the result equals
        /// new Color(index).
        /// </summary>
        public static Color FromColorIndex(int colorIndex) { var c = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, (short)colorIndex); return new Color(c); }
        public override string ToString() => Refrence.ColorNameForDisplay;
        public static bool operator !=(Color a, Color b) => !(a == b);
        /// <summary>
        /// The same reference, or both null, is equal; exactly one null is unequal; otherwise the
        /// host colors are compared with their own == operator.
        /// </summary>
        public static bool operator ==(Color a, Color b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
                return false;
            return a.Refrence == b.Refrence;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as Color;
            return !ReferenceEquals(other, null) && this == other;
        }
        public override int GetHashCode() => Refrence.GetHashCode();
    }
}
