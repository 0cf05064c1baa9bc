
/*
 * Holds a cover type and top and bottom cover values, which start at zero; the constructor sets
 * nothing else.
 */
namespace BuildingModel.FoundationModel.Overwrites
{
    public class BeamDesignOverwrite
    {
        private eSafeBeamDesignOverwriteCoverType _coverType;
        private double _userCoverTop = 0;
        private double _userCoverBottom = 0;

        public BeamDesignOverwrite ()
        {
        }
    }
}
