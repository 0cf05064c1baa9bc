/*
 * PanelOps is an empty class with only a parameterless constructor.
 */
using BuildingModel.Structure;
using BuildingModel.UnitConvertion;
using System.Data.SQLite;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace BuildingModel.Tools
{
    public class PanelOps
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public PanelOps()
        {

        }
    }
}
