
/*
 * Describes a named soil by a subgrade modulus, a nonlinear option, and compression and tension
 * stiffness and strength values, all held in plain fields behind get/set properties. Nothing is
 * computed or checked. A new Soil has Name null, every double at 0 and the option at the enum's
 * default member until a caller sets them.
 */
namespace BuildingModel.FoundationModel.Properties
{
    public class Soil
    {
        #region Private Fields
        private string _name;
        private double _subgradeModulus;
        private eSafeNonlinearOption _soilNonlinearOption;
        private double _compressionStiffness;
        private double _compressionStrength;
        private double _tensionStiffness;
        private double _tensionStrength;
        #endregion Private Fields

        #region Public Properties
        public string Name { get => _name; set => _name = value; }
        public double SubgradeModulus { get => _subgradeModulus; set => _subgradeModulus = value; }
        public eSafeNonlinearOption SoilNonlinearOption { get => _soilNonlinearOption; set => _soilNonlinearOption = value; }
        public double CompressionStiffness { get => _compressionStiffness; set => _compressionStiffness = value; }
        public double CompressionStrength { get => _compressionStrength; set => _compressionStrength = value; }
        public double TensionStiffness { get => _tensionStiffness; set => _tensionStiffness = value; }
        public double TensionStrength { get => _tensionStrength; set => _tensionStrength = value; }
        #endregion Public Properties

        #region Constructor
        public Soil() { }
        #endregion Constructor
    }
}
