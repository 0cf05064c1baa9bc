/*
 * Typed wrapper for the host's line-type table. It adds only a private accessor that narrows the
 * stored object to the native table type, so lookups and additions go through the inherited
 * SymbolTable members.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class LineTypeTable : SymbolTable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private LineTypeTable()
        {
        }

        private new Autodesk.AutoCAD.DatabaseServices.LinetypeTable Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.LinetypeTable;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }
    }
}
