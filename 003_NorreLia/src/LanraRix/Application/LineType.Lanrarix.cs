/*
 * Wraps a new line-type table record and exposes its description, dash count, total pattern length
 * and per-dash lengths as pass-through members. The public constructor always creates a fresh
 * native record that is not yet in any table; once its fields are filled in, it can be added to a
 * table through the inherited SymbolTable.Add.
 */
using Autodesk.AutoCAD.Geometry;

namespace Lanrarix.Application
{
    public class LineType : SymbolTableRecord
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LineType()
        {
            Refrence = new Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord();
        }

        public string AsciiDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.AsciiDescription;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.AsciiDescription = value;
            }
        }

        /// <summary>
        /// Maps to the native NumDashes. Dash indexes passed to SetDashLengthAt count from zero up
        /// to one below this number.
        /// </summary>
        public int NumberOfDashes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.NumDashes;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.NumDashes = value;
            }
        }

        /// <summary>
        /// Maps straight to the native PatternLength. The wrapper does not compute it from the dash
        /// lengths, so it has to be set to match them separately.
        /// </summary>
        public double PatternLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.PatternLength;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.PatternLength = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetDashLengthAt(int index, double value)
        {
            Refrence.SetDashLengthAt(index, value);
        }

        /// <summary>
        /// Narrows the base Refrence with as, so it yields null instead of throwing when the base
        /// holds some other kind of object.
        /// </summary>
        internal new Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }
    }
}
