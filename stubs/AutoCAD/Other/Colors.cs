// Stand-in for the AutoCAD host's API: colours (Autodesk.AutoCAD.Colors).
using System;

namespace Autodesk.AutoCAD.Colors
{
    public enum ColorMethod { ByAci = 195, ByBlock = 193, ByColor = 194, ByLayer = 192, ByPen = 196, Foreground = 197, LayerOff = 198, LayerFrozen = 199, None = 200 }

    public sealed partial class Color : IEquatable<Color>
    {
        private static readonly int[] Aci = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
        private Color(ColorMethod method, short index, byte r, byte g, byte b) { ColorMethod = method; ColorIndex = index; Red = r; Green = g; Blue = b; }
        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer || (ColorMethod == ColorMethod.ByAci && ColorIndex == 256);
        public bool IsByBlock => ColorMethod == ColorMethod.ByBlock || (ColorMethod == ColorMethod.ByAci && ColorIndex == 0);
        public string ColorName => ColorMethod == ColorMethod.ByColor ? Red + "," + Green + "," + Blue : ColorIndex.ToString();
        public string ColorNameForDisplay => IsByLayer ? "BYLAYER" : IsByBlock ? "BYBLOCK" : ColorName;
        public static Color FromColorIndex(ColorMethod method, short index)
        {
            if (method == ColorMethod.ByLayer) index = 256; else if (method == ColorMethod.ByBlock) index = 0;
            int rgb = index >= 0 && index < Aci.Length ? Aci[index] : 0x808080;
            return new Color(method, index, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        }
        public static Color FromColorIndex(int index) => FromColorIndex(ColorMethod.ByAci, (short)index);
        public static Color FromRgb(byte r, byte g, byte b) => new Color(ColorMethod.ByColor, Nearest(r, g, b), r, g, b);
        private static short Nearest(byte r, byte g, byte b)
        {
            int best = 7; long bd = long.MaxValue;
            for (int i = 1; i < Aci.Length; i++)
            {
                long dr = r - (Aci[i] >> 16 & 255), dg = g - (Aci[i] >> 8 & 255), db = b - (Aci[i] & 255), d = dr * dr + dg * dg + db * db;
                if (d < bd) { bd = d; best = i; }
            }
            return (short)best;
        }
        public System.Drawing.Color ColorValue => System.Drawing.Color.FromArgb(Red, Green, Blue);
        public bool Equals(Color o) => !(o is null) && o.ColorMethod == ColorMethod && o.ColorIndex == ColorIndex && o.Red == Red && o.Green == Green && o.Blue == Blue;
        public override bool Equals(object o) => Equals(o as Color);
        public override int GetHashCode() => ((int)ColorMethod << 24) ^ (ColorIndex << 16) ^ (Red << 8) ^ Green ^ Blue;
        public static bool operator ==(Color a, Color b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(Color a, Color b) => !(a == b);
        public override string ToString() => ColorNameForDisplay;
    }

}
