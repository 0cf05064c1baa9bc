/*
 * Beam is a frame member that carries a spandrel tag, a list of design stations and a set of
 * overwrite values. It works out its plan orientation from its end nodes and decides whether it
 * touches another beam by comparing end nodes. ConvertUnits converts its own mass per length and
 * then passes the conversion on to each station.
 */
using BuildingModel.AnalysisResult;
using BuildingModel.Overwrite;
using BuildingModel.UnitConvertion;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnitsNet.Units;

namespace BuildingModel.Structure
{
    public class Beam : Frame, IUnitConvertible<Beam>
    {
        private string _spandrel;
        private List<BeamStation> _stations;
        private BeamOverwriteACI _beamOverwriteACI;

        [MethodImpl(MethodImplOptions.NoInlining)] public double GetAngleXY()
        {
            var angle = System.Math.Atan2(NodeJ.LocY - NodeI.LocY, NodeJ.LocX - NodeI.LocX);
            var angleDegrees = angle * 180.0 / System.Math.PI;
            // Folding into [0, 180) makes the result independent of direction: (1,1) gives 45, and
            // the reversed (-1,-1) gives -135, then 225, then 45.
            if (angleDegrees < 0)
            {
                angleDegrees += 360;
            }
            angleDegrees %= 180;

            return angleDegrees;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsConnectedTo(Beam beam)
        {
            // The beams count as connected when any end node of this beam equals either end node
            // of the other.
            if (NodeI != beam.NodeI && NodeI != beam.NodeJ && NodeJ != beam.NodeI && NodeJ != beam.NodeJ)
            {
                return false;
            }
            return true;
        }

        public string Spandrel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _spandrel;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _spandrel = value;
        }

        public List<BeamStation> Stations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _stations;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _stations = value;
        }

        public BeamOverwriteACI BeamOverwriteACI
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _beamOverwriteACI;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _beamOverwriteACI = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)] public void ConvertUnits()
        {
            // Each station is converted after the beam itself, and null stations are skipped; the
            // Stations list itself must not be null.
            MassPerLength = UnitConverter.Convert(MassPerLength, eUnitConvertionFormat.F_L);
            foreach (var station in Stations)
            {
                station?.ConvertUnits();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Beam()
        {
            _stations = new List<BeamStation>();
            _beamOverwriteACI = new BeamOverwriteACI();
        }
    }
}
