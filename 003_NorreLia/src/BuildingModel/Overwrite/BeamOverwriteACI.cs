/*
 * Adds one setting to the inherited frame overwrite data: a torsion consideration value, stored
 * and returned unchanged.
 */
namespace BuildingModel.Overwrite
{
    public class BeamOverwriteACI : FrameOverwriteACI
    {
        private eConsideration _considerTorsion;

        public eConsideration ConsiderTorsion { get => _considerTorsion; set => _considerTorsion = value; }
    }
}
