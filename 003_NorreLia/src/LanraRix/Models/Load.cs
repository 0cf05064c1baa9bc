/*
 * Defines a named load with a self-weight multiplier and a load type, and Loads, a Set collection
 * of them.
 */
using LanraRix.Data;

namespace LanraRix.Models;

public class Load : LoadBase
{
    public double SelfWeightMultiplier { get; set; }
    public LoadType LoadType { get; set; }
}

public class Loads : Set<Load>;
