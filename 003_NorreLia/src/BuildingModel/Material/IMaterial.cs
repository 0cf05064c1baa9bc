/*
 * A read-write contract for a material's name, elastic constants, mass and weight per unit volume,
 * thermal expansion coefficient, and its eMaterialType, either Isotropic or Orthotropic.
 */
using System.Net.Mail;
using BuildingModel.Material;
using UnitsNet.Units;

namespace BuildingModel.Material
{
    public interface IMaterial
    {
        string Name { get; set; }

        double ShearModulus { get; set; }
        double MassPerUnitVolume { get; set; }
        double WeightPerUnitVolume { get; set; }

        double ModulusOfElasticity { get; set; }
        double PoissonRatio { get; set; }
        double CoeffOfThermalExpansion { get; set; }

        eMaterialType MaterialType { get; set; }

    }
}
