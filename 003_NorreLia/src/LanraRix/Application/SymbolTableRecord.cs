/*
 * Abstract base for wrappers over host symbol-table records. It gives every subclass the record
 * Name and an internal typed view of the native record, which SymbolTable.Add passes to the host.
 */
namespace Lanrarix.Application
{
    public abstract class SymbolTableRecord : DBObject
    {
        internal new Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.SymbolTableRecord;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        public string Name
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.Name;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                Refrence.Name = value;
            }
        }

        /// <summary>
        /// Protected, so only subclasses such as LineType and TextStyle construct it; each of them
        /// stores its own native record in its constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected SymbolTableRecord()
        {
        }
    }
}
