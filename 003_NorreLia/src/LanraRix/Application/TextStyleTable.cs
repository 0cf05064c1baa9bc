/*
 * Typed wrapper for the host's text-style table. It adds only a private accessor that narrows the
 * stored object to the native table type, so lookups and additions go through the inherited
 * SymbolTable members.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class TextStyleTable : SymbolTable
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TextStyleTable()
        {
        }

        private new Autodesk.AutoCAD.DatabaseServices.TextStyleTable Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.TextStyleTable;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }
    }
}
