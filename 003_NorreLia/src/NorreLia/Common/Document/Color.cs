/*
 * Immutable colour that is either an RGB triple or a by-layer marker. It provides preset instances
 * and a lookup from the packed RGB value to a ColorName. The static constructor creates the
 * presets first, then keys the dictionary by each preset's RGB.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace NorreLia.Common.Document
{
    public class Color
    {
        public readonly byte R;
        public readonly byte G;
        public readonly byte B;
        public int RGB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A by-layer colour packs to -1, which lies outside the 0..16777215 range of real
                // triples, so it never collides with one.
                if (this.IsByLayer)
                    return -1;
                else
                    return ((this.R * 256) + this.G) * 256 + this.B;
            }
        }
        public ColorName ColorName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Matching is by packed value, so any colour equal to a preset gets that preset's
                // name however it was created. Every other colour is UserDefined.
                if (RGBToColorName.ContainsKey(this.RGB))
                    return RGBToColorName[this.RGB];
                else
                    return ColorName.UserDefined;
            }
        }

        public static readonly Color ByLayer;
        public static readonly Color Black;
        public static readonly Color Red;
        public static readonly Color Yellow;
        public static readonly Color Green;
        public static readonly Color Cyan;
        public static readonly Color Blue;
        public static readonly Color Magenta;

        private static readonly Dictionary<int, ColorName> RGBToColorName;

        /// <summary>
        /// Set only by the parameterless constructor, which leaves R, G and B at 0.
        /// </summary>
        private readonly bool IsByLayer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Color()
        {
            ByLayer = new Color();
            Black = new Color(0, 0, 0);
            Red = new Color(255, 0, 0);
            Yellow = new Color(255, 255, 0);
            Green = new Color(0, 255, 0);
            Cyan = new Color(0, 255, 255);
            Blue = new Color(0, 0, 255);
            Magenta = new Color(255, 0, 255);

            // Dictionary.Add throws on a repeated key, and each preset's packed value is distinct.
            RGBToColorName = new Dictionary<int, ColorName>();
            RGBToColorName.Add(ByLayer.RGB, ColorName.ByLayer);
            RGBToColorName.Add(Black.RGB, ColorName.Black);
            RGBToColorName.Add(Red.RGB, ColorName.Red);
            RGBToColorName.Add(Yellow.RGB, ColorName.Yellow);
            RGBToColorName.Add(Green.RGB, ColorName.Green);
            RGBToColorName.Add(Cyan.RGB, ColorName.Cyan);
            RGBToColorName.Add(Blue.RGB, ColorName.Blue);
            RGBToColorName.Add(Magenta.RGB, ColorName.Magenta);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color()
        {
            // A Color made without arguments is by-layer, not black.
            this.IsByLayer = true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color(byte red, byte green, byte blue)
        {
            this.R = red;
            this.G = green;
            this.B = blue;
        }
    }
}
