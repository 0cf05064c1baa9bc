/*
 * Wraps the native AutoCAD block table as a SymbolTable subtype, and gives static access to the
 * model-space and paper-space record names defined on the native BlockTableRecord class. Its only
 * constructor is parameterless and not public.
 */
using System.Runtime.CompilerServices;

namespace Lanrarix.Application
{
    public class BlockTable : SymbolTable
    {
        #region Constructors
    
        [MethodImpl(MethodImplOptions.NoInlining)]
        BlockTable() : base()
        { }
    
        #endregion

        #region Properties

        /// <summary>
        /// Reads the reference held by the DBObject base as a native block table; the as-cast
        /// returns null when that reference holds another type.
        /// </summary>
        Autodesk.AutoCAD.DatabaseServices.BlockTable Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ((DBObject)this).Refrence as Autodesk.AutoCAD.DatabaseServices.BlockTable;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => ((DBObject)this).Refrence = value;
        }

        #endregion

        #region Static Properties
        
        public static string ModelSpace 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace;
        }

        public static string PaperSpace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.PaperSpace;
        }

        #endregion
    }
}
