/*
 * Defines loads applied to shells. A uniform load refers to one Load and has a value and a
 * direction. A uniform load set pairs Loads with double values through a Couple.
 */
using LanraRix.Data;

namespace LanraRix.Models;

public class ShellLoad : LoadBase;

public class ShellLoads : Set<ShellLoad>;

public class UniformLoad : ShellLoad
{
    public double Value { get; set; }
    public Load Load { get; set; }
    public UniformLoadDirection Direction { get; set; }
}

public class UniformLoads : Set<UniformLoad>;

public class UniformLoadSet : ShellLoad
{
    /// <summary>
    /// A public field rather than a property, created in the constructor so it starts non-null.
    /// </summary>
    public LoadSet LoadSet;

    public UniformLoadSet()
    {
        LoadSet = new ();
    }
}

public class LoadSet : Couple<Load, double>;

public class UniformLoadSets : Set<UniformLoadSet>;
