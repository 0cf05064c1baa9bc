/*
 * Abstract base holding the properties every material type shares: name, elastic constants,
 * densities and thermal expansion. Each is a plain independent field with no checks. Instances
 * sort by Name against any IMaterial.
 */
using System;

namespace BuildingModel.Material
{
    public abstract class CommonProperties : IMaterial, IComparable
    {
        private string _name;
        /// <summary>
        /// Stored as given and not derived from ModulusOfElasticity and PoissonRatio, so the three
        /// values can disagree.
        /// </summary>
        private double _shearModulus;
        private double _massPerUnitVolume;
        private double _weightPerUnitVolume;
        private double _modulusOfElasticity;
        private double _poissonRatio;
        private double _coeffOfThermalExpansion;
        private eMaterialType _materialType;

        public string Name { get => _name; set => _name = value; }
        public double ShearModulus { get => _shearModulus; set => _shearModulus = value; }
        public double MassPerUnitVolume { get => _massPerUnitVolume; set => _massPerUnitVolume = value; }
        public double WeightPerUnitVolume { get => _weightPerUnitVolume; set => _weightPerUnitVolume = value; }
        public double ModulusOfElasticity { get => _modulusOfElasticity; set => _modulusOfElasticity = value; }
        public double PoissonRatio { get => _poissonRatio; set => _poissonRatio = value; }
        public double CoeffOfThermalExpansion { get => _coeffOfThermalExpansion; set => _coeffOfThermalExpansion = value; }
        public eMaterialType MaterialType { get => _materialType; set => _materialType = value; }

        public int CompareTo(object other)
        {
            IMaterial ca = (IMaterial)other;
            return Name.CompareTo(ca.Name);
        }

        public override string ToString()
        {
            // base.ToString() gives the runtime type's full name, so a Concrete named C30 prints
            // as "C30 BuildingModel.Material.Concrete".
            return _name + " " + base.ToString();
        }
    }
}
