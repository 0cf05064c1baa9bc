namespace NorreLia.Civil.ConcreteElements
{
    /// <summary>
    /// A simple <see href="Section"/> class representing beam section of concrete structure.
    /// </summary>
    public sealed class BeamSection : Section
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BeamSection"/> class.
        /// </summary>
        public BeamSection()
        {
            // The cover is created here so it is never null on a new section. Width and Depth
            // start at 0.
            Cover = new BeamCover();
        }
        /// <summary>
        /// Gets or sets concrete cover of the <see cref="BeamSection"/>.
        /// </summary>
        public BeamCover Cover { get; set; }
        /// <summary>
        /// Gets or sets width of the <see cref="BeamSection"/> in meters.
        /// </summary>
        public double Width { get; set; }
        /// <summary>
        /// Gets or sets depth of the <see cref="BeamSection"/> in meters.
        /// </summary>
        public double Depth { get; set; }
        /// <summary>
        /// Gets area of the <see cref="BeamSection"/>.
        /// </summary>
        public override double Area => Width * Depth;
    }
    /// <summary>
    /// An abstract <see href="Section"/> class representing base columns section of concrete structure.
    /// </summary>
    public abstract class ColumnSectionBase : Section
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnSectionBase"/> class.
        /// </summary>
        public ColumnSectionBase()
        {
            // Cover and both rebar patterns are created up front, so RebarPercentage can read
            // LongitudinalRebarPattern without a null check.
            Cover = new ColumnCover();
            ConfinementRebarPattern = new ConfinementRebarPattern();
            LongitudinalRebarPattern = new LongitudinalRebarPattern();
        }
        /// <summary>
        /// Gets or sets depth of the <see cref="ColumnSectionBase"/> in meters.
        /// </summary>
        public double Depth { get; set; }
        /// <summary>
        /// Gets or sets width of the <see cref="ColumnSectionBase"/> in meters.
        /// </summary>
        public double Width { get; set; }
        /// <summary>
        /// Gets or sets radius of the <see cref="ColumnSectionBase"/> in meters if the <see cref="ColumnSectionBase.Shape"/> is circle.
        /// </summary>
        public double Radius { get; set; }
        /// <summary>
        /// Gets or sets concrete cover of the <see cref="ColumnSectionBase"/>.
        /// </summary>
        public ColumnCover Cover { get; set; }
        /// <summary>
        /// Gets or sets confinement rebar pattern of the <see cref="ColumnSectionBase"/>.
        /// </summary>
        public ConfinementRebarPattern ConfinementRebarPattern { get; set; }
        /// <summary>
        /// Gets or sets longitudinal rebar pattern of the <see cref="ColumnSectionBase"/>.
        /// </summary>
        public LongitudinalRebarPattern LongitudinalRebarPattern { get; set; }
        /// <summary>
        /// Gets or sets comment after check design.
        /// </summary>
        public string CheckDesign { get; set; }
        /// <summary>
        /// Gets a value representing the shape of the <see cref="ColumnSectionBase"/> if it is circular or rectangular.
        /// </summary>
        public abstract ColumnShape Shape { get; }
        /// <summary>
        /// Gets area of the <see cref="ColumnSectionBase"/>.
        /// </summary>
        public override double Area 
        {
            get
            {
                // Circular sections use Radius alone and ignore Width and Depth. Both results are
                // rounded to 4 decimals, so very small sections can round to 0.
                if (Shape == ColumnShape.Circle) return System.Math.Round(System.Math.PI * System.Math.Pow(Radius, 2), 4);
                return System.Math.Round(Width * Depth, 4);
            }
        }
        /// <summary>
        /// Gets a value representing checking existence of problem in column.
        /// </summary>
        public bool Ok { get; set; }
        /// <summary>
        /// Gets a value representing the percentage of longitudinal rebars compared to the section area
        /// </summary>
        public double RebarPercentage => System.Math.Round(100 * LongitudinalRebarPattern.RebarArea / Area, 2);
    }
    /// <summary>
    /// A simple <see href="ColumnSectionBase"/> class representing rectangular columns section of concrete structure.
    /// </summary>
    public sealed class ColumnSection : ColumnSectionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnSection"/> class.
        /// </summary>
        public ColumnSection()
        {
        }
        /// <summary>
        /// Gets a <see cref="ColumnShape.Rectangle"/> value representing the shape of the <see cref="ColumnSection"/> if <see cref="ColumnSectionBase.Depth"/> == <see cref="ColumnSectionBase.Width"/>.
        /// </summary>
        public override ColumnShape Shape => Depth == Width ? ColumnShape.Rectangle : ColumnShape.NotRectangle;

        /// <summary>
        /// This is the rotational inertial of column section in the 2-2 axis of the column
        /// </summary>
        public double I22 => System.Math.Round(System.Math.Pow(Width, 3) * Depth / 12, 4);
    }
    /// <summary>
    /// A simple <see href="ColumnSectionBase"/> class representing circular columns section of concrete structure.
    /// </summary>
    public sealed class CircularColumnSection : ColumnSectionBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CircularColumnSection"/> class.
        /// </summary>
        public CircularColumnSection()
        {

        }
        /// <summary>
        /// Gets diameter of the <see cref="CircularColumnSection"/> in meters.
        /// </summary>
        public double Diameter => Radius * 2;
        /// <summary>
        /// Gets a <see cref="ColumnShape.Circle"/> value representing the shape of the <see cref="CircularColumnSection"/>.
        /// </summary>
        public override ColumnShape Shape => ColumnShape.Circle;
    }
    /// <summary>
    /// An abstract class representing a concrete Cover.
    /// </summary>
    public abstract class Cover
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Cover"/> class.
        /// </summary>
        public Cover()
        {

        }
    }
    /// <summary>
    /// A simple class representing a concrete cover for concrete beams.
    /// </summary>
    public class BeamCover : Cover
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BeamCover"/> class.
        /// </summary>
        public BeamCover()
        {
        }
        /// <summary>
        /// Gets or sets Bottom fiber cover of the <see cref="BeamCover"/>.
        /// </summary>
        public double Bottom { get; set; }
        /// <summary>
        /// Gets or sets Top fiber cover of the <see cref="BeamCover"/>.
        /// </summary>
        public double Top { get; set; }
    }
    /// <summary>
    /// A simple class representing a concrete cover for concrete columns.
    /// </summary>
    public class ColumnCover : Cover
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnCover"/> class.
        /// </summary>
        public ColumnCover()
        {
        }
        /// <summary>
        /// Gets or sets Confinment fiber cover of the <see cref="ColumnCover"/>.
        /// </summary>
        public double Round { get; set; }
    }
}
