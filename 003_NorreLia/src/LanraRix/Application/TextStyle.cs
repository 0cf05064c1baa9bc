/*
 * Wraps a new text-style table record and passes each style setting through to it. The font is the
 * one setting held as a native value type, so Font converts in both directions. Reading wraps the
 * current native descriptor in a FontDescriptor, and writing copies the wrapped descriptor back
 * into the record. Size is the record's TextSize under another name.
 */
using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
    public class TextStyle : SymbolTableRecord
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextStyle()
        {
            // Always starts from a fresh native record, which belongs to no table until it is
            // added through SymbolTable.Add.
            Refrence = new Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord();
        }

        /// <summary>
        /// Narrows with as, so it yields null instead of throwing when the base holds another
        /// object type.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        /// <summary>
        /// The returned wrapper holds a copy of the native descriptor and has no setters. To change
        /// the font, build a new FontDescriptor and assign it here. Assigning null fails when
        /// value.Refrence is read.
        /// </summary>
        public Lanrarix.Application.FontDescriptor Font
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.Font.ToXObject<Lanrarix.Application.FontDescriptor>();
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.Font = value.Refrence;
            }
        }

        public string FileName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.FileName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.FileName = value;
            }
        }

        public double ObliquingAngle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.ObliquingAngle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.ObliquingAngle = value;
            }
        }

        public double Size
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.TextSize;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.TextSize = value;
            }
        }

        public double XScale
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.XScale;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.XScale = value;
            }
        }
    }
}
