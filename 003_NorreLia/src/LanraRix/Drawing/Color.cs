/*
 * Wraps AutoCAD colours and offers factories plus a fixed set of named index colours. Each factory
 * first builds the AutoCAD colour and then converts it into the wrapper with Ref. Enum values
 * cross between the library's ColorMethod and AutoCAD's with As. Colors fills its fields once, in
 * a static constructor, so they are set before the class is first used.
 */
using LanraRix.Application;
using Autodesk.AutoCAD.Colors;

namespace LanraRix.Drawing
{
    public class Color : Disposable
    {

        protected Color(object reference) : base(reference)
        {
            Initialize();
        }

        private Autodesk.AutoCAD.Colors.Color Reference { get { return Ref<Autodesk.AutoCAD.Colors.Color>(); } }

        private void Initialize()
        {

        }

        public string Name { get { return Reference.ColorName; } }


        public byte Blue { get { return Reference.Blue; } }
        public byte Green { get { return Reference.Green; } }
        public byte Red { get { return Reference.Red; } }

        /// <summary>
        /// Translated with As from AutoCAD's colour method enum to the library's own ColorMethod.
        /// </summary>
        public Application.ColorMethod ColorMethod { get { return Reference.ColorMethod.As<Application.ColorMethod>(); } }


        /// <summary>
        /// Builds a true colour from three channel bytes, each from 0 to 255.
        /// </summary>
        public static Color FromRgb(byte red, byte green, byte blue) 
            => Autodesk.AutoCAD.Colors.Color.FromRgb(red, green, blue).Ref<Color>();

        /// <summary>
        /// The method decides how index is read; the overload below fixes the method to ByAci.
        /// </summary>
        public static Color FromColorIndex(Application.ColorMethod method, short index) 
            => Autodesk.AutoCAD.Colors.Color.FromColorIndex(method.As<Autodesk.AutoCAD.Colors.ColorMethod>(), index).Ref<Color>();
        
        /// <summary>
        /// Shortcut that always uses ByAci, so the index is read as a plain colour index.
        /// </summary>
        public static Color FromColorIndex(short index) 
            => Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, index).Ref<Color>();

    }


    /// <summary>
    /// Shared colour instances held in public static fields and assigned once in the static
    /// constructor.
    /// </summary>
    public static class Colors
    {
        public static Color Black;
        public static Color Red;
        public static Color Yellow;
        public static Color Green;
        public static Color Cyan;
        public static Color Blue;
        public static Color Magenta;
        public static Color Gray;

        static Colors()
        {
            // All of these are index colours (ColorMethod.ByAci); the field names follow the
            // usual index palette, with Gray taken from index 8, skipping 7.
            Black = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 0).Ref<Color>();
            Red = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 1).Ref<Color>();
            Yellow = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 2).Ref<Color>();
            Green = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 3).Ref<Color>();
            Cyan = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 4).Ref<Color>();
            Blue = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 5).Ref<Color>();
            Magenta = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 6).Ref<Color>();
            Gray = Autodesk.AutoCAD.Colors.Color.FromColorIndex(Autodesk.AutoCAD.Colors.ColorMethod.ByAci, 8).Ref<Color>();
        }
    }
}
