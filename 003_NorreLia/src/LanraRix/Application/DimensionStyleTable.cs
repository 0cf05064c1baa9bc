using System.Runtime.CompilerServices;
using Lanrarix.Data;
using Lanrarix.Data.CommandProgram.Vectors;
using Lanrarix.Data.Structures.Basic;
using Lanrarix.Data.Structures.UI;
using Lanrarix.Data.Structures.UI.Parameters;
using BlockTable = Autodesk.AutoCAD.DatabaseServices.BlockTable;
using DBPoint = Lanrarix.Data.Point;
using Oblique = Autodesk.AutoCAD.DatabaseServices.Oblique;
using Lanrarix.Data.CommandProgram;
using LineType = Autodesk.AutoCAD.DatabaseServices.LineType;

namespace Lanrarix.Application
{
    /// <summary>
    /// Wraps the dimension style table; the private constructor keeps instances from being made
    /// outside this class.
    /// </summary>
    public class DimensionStyleTable : SymbolTable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DimensionStyleTable() { }

        private new Autodesk.AutoCAD.DatabaseServices.DimStyleTable Refrence
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Casting this to DBObject reaches that class's Refrence past the SymbolTable
                // member this property hides.
                return ((DBObject)this).Refrence as Autodesk.AutoCAD.DatabaseServices.DimStyleTable;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                ((DBObject)this).Refrence = value;
            }
        }
    }
}
