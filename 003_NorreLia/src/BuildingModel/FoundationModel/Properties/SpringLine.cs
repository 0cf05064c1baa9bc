
/*
 * Describes a named line spring by vertical and rotational constants, a nonlinear option, and
 * compression and tension stiffness and strength values, each stored as given through its
 * property. It uses the same eSafeNonlinearOption type as Soil and SpringPoint, and the four
 * compression and tension properties carry the same names on all three types.
 */
namespace BuildingModel.FoundationModel.Properties
{
    public class SpringLine
    {
        #region Private Fields
        private string _name;

        private double _verticalConstant;
        private double _rotationalConstant;

        private eSafeNonlinearOption _nonlinearOption;
        private double _compressionStiffness;
        private double _compressionStrength;
        private double _tensionStiffness;
        private double _tensionStrength;
        #endregion Private Fields

        #region Public Properties
        public string Name { get => _name; set => _name = value; }
        public double VerticalConstant { get => _verticalConstant; set => _verticalConstant = value; }
        public double RotationalConstant { get => _rotationalConstant; set => _rotationalConstant = value; }
        public eSafeNonlinearOption NonlinearOption { get => _nonlinearOption; set => _nonlinearOption = value; }
        public double CompressionStiffness { get => _compressionStiffness; set => _compressionStiffness = value; }
        public double CompressionStrength { get => _compressionStrength; set => _compressionStrength = value; }
        public double TensionStiffness { get => _tensionStiffness; set => _tensionStiffness = value; }
        public double TensionStrength { get => _tensionStrength; set => _tensionStrength = value; }
        #endregion Public Properties

        #region Constructor
        /// <summary>
        /// Leaves every field at its default: Name null and every numeric value 0.
        /// </summary>
        public SpringLine ()
        {
        }
        #endregion Constructor
    }
}
