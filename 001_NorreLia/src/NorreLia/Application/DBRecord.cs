/*
 * Reads and writes a record's name directly on the symbol table record that Refrence wraps.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Callbacks;

namespace NorreLia.Application
{
    public abstract class DBRecord : DBObject
    {
        internal SymbolTableRecord GetSymbolTableRecord()
        {
            // The as cast yields null for any other wrapped type.
            return Refrence as SymbolTableRecord;
        }

        public string Name
        {
            get
            {
                return GetSymbolTableRecord().Name;
            }
            internal set
            {
                GetSymbolTableRecord().Name = value;
            }
        }
    }
}
