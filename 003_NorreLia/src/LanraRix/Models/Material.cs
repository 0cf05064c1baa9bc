/*
 * Defines named materials with elastic, weight and thermal properties, a Materials set of them,
 * and a Metal subtype with Fy and Fu.
 */
using LanraRix.Data;

namespace LanraRix.Models;

public class Material : NamedElement
{
    public double ModulusOfElasticity { get; set; }
    public double SpecificWeight { get; set; }
    public double PoissonRatio { get; set; }
    public double ThermalCoefficient { get; set; }
    /// <summary>
    /// Stored as its own value; nothing here derives it from ModulusOfElasticity and PoissonRatio.
    /// </summary>
    public double ShearModulus { get; set; }
}

public class Materials : Set<Material>;

public class Metal: Material
{
    public double Fy { get; set; }
    public double Fu { get; set; }
}
