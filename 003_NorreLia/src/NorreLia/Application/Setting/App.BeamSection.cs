/*
 * Declares the settings for drawn beam cross-sections: a stirrup polyline, a family of section
 * text kinds under one abstract text base, and an axis circle. Each sealed type sets its color in
 * its own constructor, which runs after the base ones, and returns a fixed label from Display.
 * Three of the text kinds also implement IUnitEntity and expose a LengthUnit string that a
 * property grid shows under "Unit" and edits through LengthUnitConverter; the other text kinds
 * carry no unit.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Inherits SettingPolyline directly, not the StirrupLine chain, so it takes no color from that
    /// chain and only its own orange applies.
    /// </summary>
    public sealed class BeamSectionStirrup : SettingPolyline
    {
        public BeamSectionStirrup() => this.Color = Color.FromArgb(255, 165, 98);
        public override string Display => "Beam Section Stirrup";
    }

    public abstract class BeamSectionText : SettingText
    {
        /// <summary>
        /// Default light gray for section texts; the kinds set to white or green below replace it,
        /// while the scale, sign and title texts set the same gray again.
        /// </summary>
        public BeamSectionText() => this.Color = Color.LightGray;
    }

    public sealed class BeamSectionScaleText : BeamSectionText
    {
        public BeamSectionScaleText() => this.Color = Color.LightGray;
        public override string Display => "Beam Section Scale Text";
    }

    /// <summary>
    /// Set to green like its downward counterpart; LengthUnit has no initializer and stays null
    /// until assigned.
    /// </summary>
    public sealed class BeamSectionClearDistanceUpText : BeamSectionText, IUnitEntity
    {
        public BeamSectionClearDistanceUpText() => this.Color = Color.FromArgb(2, 137, 1);
        public override string Display => "Beam Section Clear Distance Up Text";
        /// مشخصه مورد نظر برای تعیین واحد واحد طول متن
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Mirrors the upward text in color and unit handling, differing only in its Display label.
    /// </summary>
    public sealed class BeamSectionClearDistanceDownText : BeamSectionText, IUnitEntity
    {
        public BeamSectionClearDistanceDownText() => this.Color = Color.FromArgb(2, 137, 1);
        public override string Display => "Beam Section Clear Distance Down Text";
        /// مشخصه مورد نظر برای تعیین واحد واحد طول متن
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    public sealed class BeamSectionTextUp : BeamSectionText
    {
        public BeamSectionTextUp() => this.Color = Color.LightGray;
        public override string Display => "Beam Section Sign Text Up";
    }

    public sealed class BeamSectionTextDn : BeamSectionText
    {
        public BeamSectionTextDn() => this.Color = Color.LightGray;
        public override string Display => "Beam Section Sign Text Down";
    }

    public sealed class BeamSectionTextTitle : BeamSectionText
    {
        public BeamSectionTextTitle() => this.Color = Color.LightGray;
        public override string Display => "Beam Section Text Title";
    }

    public sealed class BeamSectionRebarUpText : BeamSectionText
    {
        public BeamSectionRebarUpText() => this.Color = Color.White;
        public override string Display => "Beam Section Rebar Up Text";
    }

    public sealed class BeamSectionRebarDnText : BeamSectionText
    {
        public BeamSectionRebarDnText() => this.Color = Color.White;
        public override string Display => "Beam Section Rebar Down Text";
    }

    public sealed class BeamSectionAddedRebarUpText : BeamSectionText
    {
        public BeamSectionAddedRebarUpText() => this.Color = Color.White;
        public override string Display => "Beam Section Added Rebar Up Text";
    }

    public sealed class BeamSectionAddedRebarDnText : BeamSectionText
    {
        public BeamSectionAddedRebarDnText() => this.Color = Color.White;
        public override string Display => "Beam Section Added Rebar Down Text";
    }

    public sealed class BeamSectionRebarWebText : BeamSectionText
    {
        public BeamSectionRebarWebText() => this.Color = Color.White;
        public override string Display => "Beam Section Rebar Web Text";
    }

    public sealed class BeamSectionRebarTorText : BeamSectionText
    {
        public BeamSectionRebarTorText() => this.Color = Color.White;
        public override string Display => "Beam Section Rebar Torsional Text";
    }

    public sealed class BeamSectionElevationText : BeamSectionText
    {
        public BeamSectionElevationText() => this.Color = Color.White;
        public override string Display => "Beam Section Elevation Text";
    }

    /// <summary>
    /// The only white section text that also carries a length unit; its attributes match those of
    /// the clear distance texts apart from their order, which does not change how they apply.
    /// </summary>
    public sealed class BeamSectionStirrupText : BeamSectionText, IUnitEntity
    {
        public BeamSectionStirrupText() => this.Color = Color.White;
        public override string Display => "Beam Section Stirrup Text";
        /// مشخصه مورد نظر برای تعیین واحد واحد طول قالب‌بندی
        [DisplayName("Length")]
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// DebuggerDisplay shows the Display label when the instance is inspected in a debugger,
    /// instead of the type name.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public sealed class BeamAxisCircle : SettingCircle
    {
        /// <summary>
        /// Uses the same blue as the beam dimension base and the beam-to-beam hatch.
        /// </summary>
        public BeamAxisCircle() => this.Color = Color.FromArgb(82, 82, 255);
        public override string Display => "Beam Axis Circle";
    }
}
