/*
 * Exposes a text's horizontal and vertical alignment by converting between the library's
 * HorizontalAlign and VerticalAlign enums and AutoCAD's TextHorizontalMode and TextVerticalMode
 * through ConvertEnum. Both properties read and write the DBText captured when the instance is
 * built.
 */
namespace NorreLia.Application
{
    public class TextAlign
    {
        /// <summary>
        /// Captured once in the constructor and never refreshed, so alignment changes go to this
        /// DBText even if the owner's native entity is replaced later.
        /// </summary>
        private readonly Autodesk.AutoCAD.DatabaseServices.DBText dbText;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TextAlign(NorreLia.Application.Text owner) {
            dbText = owner.GetDbText();
        }
        public HorizontalAlign Horizontal { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return NorreLia.Data.Extension.ConvertEnum<HorizontalAlign>((System.IConvertible)dbText.HorizontalMode);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // The enum is boxed to IConvertible for ConvertEnum, which decides how values map
                // between the two enum types.
                dbText.HorizontalMode = NorreLia.Data.Extension.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.TextHorizontalMode>((System.IConvertible)value);
            }
        }
        public VerticalAlign Vertical { 
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return NorreLia.Data.Extension.ConvertEnum<VerticalAlign>((System.IConvertible)dbText.VerticalMode);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                dbText.VerticalMode = NorreLia.Data.Extension.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.TextVerticalMode>((System.IConvertible)value);
            }
        }
    }
}
