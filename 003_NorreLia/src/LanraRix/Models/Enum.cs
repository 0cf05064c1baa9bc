/*
 * A string-valued base class, derived from Atom, keeps its text in Value, and each subclass
 * publishes a fixed list of named instances. A subclass's static constructor creates those
 * instances once, before any of its static members is first read, and gives each its Value string.
 * The static properties have private setters, so outside code cannot replace them, while the
 * public constructor and Value setter still let callers build further instances with any text.
 */
namespace LanraRix.Models
{
    public class Enum : Atom
    {
        /// <summary>
        /// Data member Value
        /// </summary>
        private string enumValue;
        /// <summary>
        /// Value returns the stored string exactly as it was set; it is null until the setter runs,
        /// as on an instance made with the parameterless constructor.
        /// </summary>
        public string Value
        {
            get
            {
                return enumValue;
            }
            set
            {
                enumValue = value;
            }
        }
        public Enum() : base() { }
    }

    public class LoadType : Enum
    {
        public static LoadType Dead { get; private set; }

        public static LoadType Live { get; private set; }

        public static LoadType Reduciblelive { get; private set; }

        public static LoadType Rooflive { get; private set; }

        public static LoadType Superimposed { get; private set; }

        public static LoadType Snow { get; private set; }

        public static LoadType Seismic { get; private set; }

        public static LoadType SeismicDrift { get; private set; }

        public static LoadType Other { get; private set; }

        public static LoadType Notional { get; private set; }

        /// <summary>
        /// The Value strings are not always the property names in upper case: Reduciblelive holds
        /// REDUCELIVE and Superimposed holds SUPERDEAD, so code that matches on text must use the
        /// Value, not the property name.
        /// </summary>
        static LoadType()
        {
            Dead = new LoadType() { Value = "DEAD" };
            Live = new LoadType() { Value = "LIVE" };
            Reduciblelive = new LoadType() { Value = "REDUCELIVE" };
            Rooflive = new LoadType() { Value = "ROOFLIVE" };
            Superimposed = new LoadType() { Value = "SUPERDEAD" };
            Snow = new LoadType() { Value = "SNOW" };
            Seismic = new LoadType() { Value = "SEISMIC" };
            SeismicDrift = new LoadType() { Value = "SEISMICDRIFT" };
            Other = new LoadType() { Value = "OTHER" };
            Notional = new LoadType() { Value = "NOTIONAL" };
        }

        /// <summary>
        /// The public parameterless constructor allows LoadType instances beyond the ten static
        /// ones; such an instance has a null Value until one is assigned.
        /// </summary>
        public LoadType() : base() { }
    }

    public class UniformLoadDirection : Enum
    {
        public static UniformLoadDirection Gravity { get; private set; }

        public static UniformLoadDirection GlobalX { get; private set; }

        public static UniformLoadDirection GlobalY { get; private set; }

        public static UniformLoadDirection GravityProj { get; private set; }

        public static UniformLoadDirection GlobalXProj { get; private set; }

        public static UniformLoadDirection GlobalYProj { get; private set; }

        public static UniformLoadDirection Local1 { get; private set; }

        public static UniformLoadDirection Local2 { get; private set; }

        public static UniformLoadDirection Local3 { get; private set; }

        /// <summary>
        /// Here each Value matches its property name exactly, keeping the casing, so GravityProj
        /// holds "GravityProj" and Local3 holds "Local3".
        /// </summary>
        static UniformLoadDirection()
        {
            Gravity = new UniformLoadDirection() { Value = "Gravity" };
            GlobalX = new UniformLoadDirection() { Value = "GlobalX" };
            GlobalY = new UniformLoadDirection() { Value = "GlobalY" };
            GravityProj = new UniformLoadDirection() { Value = "GravityProj" };
            GlobalXProj = new UniformLoadDirection() { Value = "GlobalXProj" };
            GlobalYProj = new UniformLoadDirection() { Value = "GlobalYProj" };
            Local1 = new UniformLoadDirection() { Value = "Local1" };
            Local2 = new UniformLoadDirection() { Value = "Local2" };
            Local3 = new UniformLoadDirection() { Value = "Local3" };
        }

        public UniformLoadDirection() : base() { }
    }

    public class Schema : Enum
    {
        public static Schema Rectangular { get; private set; }

        public static Schema Circular { get; private set; }

        /// <summary>
        /// Circular's Value is Circle rather than Circular, so lookups by text must use that
        /// string.
        /// </summary>
        static Schema()
        {
            Rectangular = new Schema() { Value = "Rectangular" };
            Circular = new Schema() { Value = "Circle" };
        }

        public Schema() : base() { }
    }

    public class DesignProcedure : Enum
    {
        public static DesignProcedure NoDesign { get; private set; }

        public static DesignProcedure ConcreteFrameDesign { get; private set; }

        /// <summary>
        /// Both values equal their property names, NoDesign and ConcreteFrameDesign.
        /// </summary>
        static DesignProcedure()
        {
            NoDesign = new DesignProcedure() { Value = "NoDesign" };
            ConcreteFrameDesign = new DesignProcedure() { Value = "ConcreteFrameDesign" };
        }

        public DesignProcedure() : base() { }
    }

    public class ConfinementType : Enum
    {
        public static ConfinementType Spirals { get; private set; }

        public static ConfinementType Ties { get; private set; }

        /// <summary>
        /// Only two confinement kinds are defined, Spirals and Ties, each with a Value matching its
        /// name.
        /// </summary>
        static ConfinementType()
        {
            Spirals = new ConfinementType() { Value = "Spirals" };
            Ties = new ConfinementType() { Value = "Ties" };
        }

        public ConfinementType() : base() { }
    }
}
