/*
 * Brace is a frame member whose only behaviour of its own is converting mass per length with the
 * F_L format.
 */
using BuildingModel.UnitConvertion;
using System.Runtime.CompilerServices;
using UnitsNet.Units;

namespace BuildingModel.Structure
{
    public class Brace : Frame, IUnitConvertible<Brace>
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public void ConvertUnits()
        {
            MassPerLength = UnitConverter.Convert(MassPerLength, eUnitConvertionFormat.F_L);
        }
    }
}
