/*
 * Load settings form a class tree. Named loads carry a self-weight multiplier and a load type. The
 * Laretal branch (Seismic, SeismicDrift, Wind) adds an auto lateral load object, whose
 * UserCoefficient form groups eccentricity, factors and a range. Load types are fixed static
 * instances, each holding one string value.
 */
using System;

using LanraRix.Data;
using LanraRix.Application;

namespace LanraRix.Source.Structure.Model.Load
{
    public class Model : Atom
    {
    }

    public class NamedElement : Model
    {
        /// <summary>
        /// Null until assigned, so a freshly created load has no name.
        /// </summary>
        public string Name { get; set; } = null;
    }

    public class LoadBase : NamedElement
    {
    }

    public class Load : LoadBase
    {
        /// <summary>
        /// Defaults to zero, and LoadType stays null until a caller sets it.
        /// </summary>
        public double SelfWeightMultiplier { get; set; } = 0.0;
        public LoadType LoadType { get; set; } = null;
    }

    public class Loads : LanraRix.Data.Set<Load>
    {
    }

    public class Gravity : Load
    {
    }

    public class None : Load
    {
    }

    public class Laretal : Load
    {
        /// <summary>
        /// Starts as a base AutoLatralLoad instance rather than null; a UserLoad or UserCoefficient
        /// object can be assigned in its place because both derive from it.
        /// </summary>
        public AutoLatralLoad LatralLoad { get; set; } = new AutoLatralLoad();
    }

    public class Seismic : Laretal
    {
    }

    public class SeismicDrift : Laretal
    {
    }

    public class Wind : Laretal
    {
    }

    public class AutoLatralLoad : Model
    {
    }

    public class UserLoad : AutoLatralLoad
    {
    }

    public class UserCoefficient : AutoLatralLoad
    {
        public Eccentricity Eccentricity { get; set; } = new Eccentricity();
        public Factors Factors { get; set; } = new Factors();
        public Range Range { get; set; } = new Range();
    }

    public class Enum : Atom
    {
        public string Value { get; set; } = null;
    }

    public class LoadType : Enum
    {
        /// <summary>
        /// Private setters stop code outside this class from replacing these instances. The stored
        /// Value can differ from the property name: for example, Reduciblelive holds REDUCELIVE and
        /// Superimposed holds SUPERDEAD.
        /// </summary>
        public static LoadType Dead { get; private set; } = new LoadType() { Value = "DEAD" };
        public static LoadType Live { get; private set; } = new LoadType() { Value = "LIVE" };
        public static LoadType Reduciblelive { get; private set; } = new LoadType() { Value = "REDUCELIVE" };
        public static LoadType Rooflive { get; private set; } = new LoadType() { Value = "ROOFLIVE" };
        public static LoadType Superimposed { get; private set; } = new LoadType() { Value = "SUPERDEAD" };
        public static LoadType Snow { get; private set; } = new LoadType() { Value = "SNOW" };
        public static LoadType Seismic { get; private set; } = new LoadType() { Value = "SEISMIC" };
        public static LoadType SeismicDrift { get; private set; } = new LoadType() { Value = "SEISMICDRIFT" };
        public static LoadType Other { get; private set; } = new LoadType() { Value = "OTHER" };
        public static LoadType Notional { get; private set; } = new LoadType() { Value = "NOTIONAL" };
    }

    public class Eccentricity : Model
    {
        /// <summary>
        /// Zero by default, so eccentricity is off until a ratio is set.
        /// </summary>
        public double Ratio { get; set; } = 0.0;
    }

    public class Range : Model
    {
    }

    public class Factors : Model
    {
        /// <summary>
        /// Both coefficients default to zero until set.
        /// </summary>
        public double BaseShearCoefficient { get; set; } = 0.0;
        public double BuildingHeightExponent { get; set; } = 0.0;
    }
}
