
/*
 * Describes a named point spring by six values (Ux, Uy, Uz, Rx, Ry and Rz), a nonlinear option,
 * and compression and tension stiffness and strength values, all plain settable fields with no
 * logic. Callers build it with the empty constructor and assign properties afterwards. Any field
 * left unset keeps its default, so a point spring with only Uz set has the other five of those six
 * at 0.
 */
namespace BuildingModel.FoundationModel.Properties
{
    public class SpringPoint
    {
        #region Private Fields
        private string _name;
        private double _ux;
        private double _uy;
        private double _uz;
        private double _rx;
        private double _ry;
        private double _rz;
        /// <summary>
        /// Starts at the enum's default member, the one with underlying value 0.
        /// </summary>
        private eSafeNonlinearOption _nonlinearOption;
        private double _compressionStiffness;
        private double _compressionStrength;
        private double _tensionStiffness;
        private double _tensionStrength;
        #endregion Private Fields

        #region Public Properties
        public string Name { get => _name; set => _name = value; }
        public double Ux { get => _ux; set => _ux = value; }
        public double Uy { get => _uy; set => _uy = value; }
        public double Uz { get => _uz; set => _uz = value; }
        public double Rx { get => _rx; set => _rx = value; }
        public double Ry { get => _ry; set => _ry = value; }
        public double Rz { get => _rz; set => _rz = value; }
        public eSafeNonlinearOption NonlinearOption { get => _nonlinearOption; set => _nonlinearOption = value; }
        public double CompressionStiffness { get => _compressionStiffness; set => _compressionStiffness = value; }
        public double CompressionStrength { get => _compressionStrength; set => _compressionStrength = value; }
        public double TensionStiffness { get => _tensionStiffness; set => _tensionStiffness = value; }
        public double TensionStrength { get => _tensionStrength; set => _tensionStrength = value; }
        #endregion Public Properties

        #region Constructor
        public SpringPoint() { }
        #endregion Constructor
    }
}
