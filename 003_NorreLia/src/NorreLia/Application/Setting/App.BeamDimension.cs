/*
 * Declares the beam dimension setting entries: an abstract base that gives dimensions a default
 * blue, and five sealed kinds that each replace it with orange, name themselves through Display
 * and carry an editable length unit via IUnitEntity. Because a C# base constructor body runs
 * before the derived one, the color set by the derived constructor is the one an instance ends up
 * with.
 */
using System.ComponentModel;
using System.Drawing;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public abstract class BeamDimension : SettingAlignedDimension
    {
        /// <summary>
        /// Runs after the SettingAlignedDimension constructor and before any subclass constructor,
        /// so each subclass in this file overwrites this blue; it survives only if a subclass
        /// constructor leaves Color untouched.
        /// </summary>
        public BeamDimension() => this.Color = Color.FromArgb(82, 82, 255);
    }

    /// <summary>
    /// The Category, DisplayName and Description attributes place LengthUnit under a "Unit" group
    /// labelled "Length" in a property grid; the property has no initializer, so it stays null
    /// until assigned.
    /// </summary>
    public sealed class BeamOverlapDimension : BeamDimension, IUnitEntity
    {
        /// <summary>
        /// Replaces the inherited blue, since this body runs last in the constructor chain.
        /// </summary>
        public BeamOverlapDimension() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Overlap Dimension";
        /// خواص مورد نظر برای تعیین واحد طول
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    public sealed class BeamStirrupDimension : BeamDimension, IUnitEntity
    {
        public BeamStirrupDimension() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Stirrup Dimension";
        /// خواص مورد نظر برای تعیین واحد طول
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    public sealed class BeamAdditionalRebarDimention : BeamDimension, IUnitEntity
    {
        public BeamAdditionalRebarDimention() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Additional Rebar Dimension";
        /// خواص مورد نظر برای تعیین واحد طول
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    public sealed class BeamAxisDimension : BeamDimension, IUnitEntity
    {
        public BeamAxisDimension() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Axis Dimension";
        /// خواص مورد نظر برای تعیین واحد طول
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    public sealed class BeamColumnDimension : BeamDimension, IUnitEntity
    {
        public BeamColumnDimension() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Column Dimension";
        /// خواص مورد نظر برای تعیین واحد طول
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
}
