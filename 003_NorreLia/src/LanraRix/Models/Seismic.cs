/*
 * Groups the seismic load settings: eccentricity, base shear factors and a top-to-bottom story
 * range, each a Model subclass. The Seismic constructor creates all three, so they are non-null on
 * a new instance.
 */
namespace LanraRix.Models;

public class Seismic : Model
{
    public Eccentricity Eccentricity { get; set; }
    public Factors Factors { get; set; }
    public Range Range { get; set; }

    public Seismic()
    {
        Eccentricity = new ();
        Factors = new ();
        Range = new ();
    }
}

public class Eccentricity : Model
{
    public LoadEccentricity LoadEccentricity { get; set; }
    public double Ratio { get; set; }
}

public class Range : Model
{
    public Story Top { get; set; }
    public Story Bottom { get; set; }
}

public class Factors : Model
{
    public double BaseShearCoefficient { get; set; }
    public double BuildingHeightExponent { get; set; }
}
