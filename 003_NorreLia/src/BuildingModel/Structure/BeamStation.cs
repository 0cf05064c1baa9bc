/*
 * BeamStation is a station that links back to its Beam and holds a beam design result.
 * ConvertUnits converts the design result when one is present, then each non-null entry in the
 * inherited Forces collection.
 */
using BuildingModel.UnitConvertion;
using System.Runtime.CompilerServices;
using UnitsNet.Units;

namespace BuildingModel.Structure
{
    public class BeamStation : Station, IUnitConvertible<BeamStation>
    {
        private Beam _beam;
        private DesignResult.Beam _designResult;

        public DesignResult.Beam DesignResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _designResult;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _designResult = value;
        }

        public Beam Beam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _beam;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _beam = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public void ConvertUnits()
        {
            DesignResult?.ConvertUnits();
            foreach (var item in Forces)
            {
                item?.ConvertUnits();
            }
        }
    }
}
