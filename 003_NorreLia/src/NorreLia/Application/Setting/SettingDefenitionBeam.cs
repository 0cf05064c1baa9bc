/*
 * Defines the setting types for advanced foundation and slab test drawings and for beam-section
 * drawings. Each one is a sealed subclass of a drawing-setting base (text, block, aligned
 * dimension, leader or polyline) whose only own member is a fixed Display label. Types whose drawn
 * content includes lengths also implement IUnitEntity and add a LengthUnit string.
 * System.ComponentModel attributes place that string in a property grid under a "Unit" category
 * named "Length" and route its text conversion through LengthUnitConverter. Beam-section
 * dimensions, leaders and most polylines sit under abstract intermediate bases that add no members
 * and only give each family one shared type. No type needs calls in any order.
 */
using NorreLia.Data;
using System.ComponentModel;


namespace NorreLia.Application.Setting
{
    #region Advance Test Dimention 
    /// <summary>
    /// Each class in this region pairs the SettingText base with a constant Display label. The ones
    /// that implement IUnitEntity, like this drop rebar length text, also carry a LengthUnit for
    /// the lengths they print.
    /// </summary>
    public sealed class AdvFoundationDropBarLenText : SettingText, IUnitEntity
    {
        public AdvFoundationDropBarLenText() : base() { }

        public override string Display => "Slab Drop Rebar Length Text";

        /// <summary>
        /// LengthUnit is a plain auto-property that no constructor or initializer sets. It is null
        /// on a new instance until the property grid or other code assigns a value. Whatever string
        /// is stored is the value LengthUnitConverter converts to and from.
        /// </summary>
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Elevation text carries a length, so it implements IUnitEntity with the same LengthUnit block
    /// as the other unit-bearing texts.
    /// </summary>
    public sealed class AdvFoundationPlanElevationText : SettingText, IUnitEntity
    {
        public AdvFoundationPlanElevationText() : base() { }

        public override string Display => "Foundation/Slab Elevation Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// The type name says Formin, but users see only the Display label "Foundation/Slab Location
    /// Text".
    /// </summary>
    public sealed class AdvFoundationForminPlanLocation : SettingText, IUnitEntity
    {
        public AdvFoundationForminPlanLocation() : base() { }

        public override string Display => "Foundation/Slab Location Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }
    /// <summary>
    /// Punch detail text has no length content here, so it omits IUnitEntity and adds nothing
    /// beyond the label.
    /// </summary>
    public sealed class AdvFoundationPlanPunchDetailText : SettingText
    {
        public AdvFoundationPlanPunchDetailText() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Text";

    }
    /// <summary>
    /// Section main rebar, title and scale texts in this group take no unit setting.
    /// </summary>
    public sealed class AdvFoundationSecMainBarText : SettingText
    {
        public AdvFoundationSecMainBarText() : base() { }

        public override string Display => "Foundation/Slab Section Main Rebar Text";

    }
    public sealed class AdvFoundationSecTitleText : SettingText
    {
        public AdvFoundationSecTitleText() : base() { }

        public override string Display => "Foundation/Slab Section Title Text";

    }
    public sealed class AdvFoundationSectionScaleText : SettingText
    {
        public AdvFoundationSectionScaleText() : base() { }

        public override string Display => "Foundation/Slab Section Horizontal Scale Text";

    }
    /// <summary>
    /// The up and down clear-distance texts are separate types, so each keeps its own LengthUnit
    /// and base settings even though both show the same Display label.
    /// </summary>
    public sealed class AdvFoundationSecClearDistUpText : SettingText, IUnitEntity
    {
        public AdvFoundationSecClearDistUpText() : base() { }

        public override string Display => "Foundation/Slab Section Clear Distance Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    public sealed class AdvFoundationSecClearDistDnText : SettingText, IUnitEntity
    {
        public AdvFoundationSecClearDistDnText() : base() { }

        public override string Display => "Foundation/Slab Section Clear Distance Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Section elevation text prints a length, so its unit is chosen separately from the plan
    /// elevation text's unit.
    /// </summary>
    public sealed class AdvFoundationSecElevText : SettingText, IUnitEntity
    {
        public AdvFoundationSecElevText() : base() { }

        public override string Display => "Foundation/Slab Section Elevation Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }
    /// <summary>
    /// The rebar zone text gets its own LengthUnit because zone extents are lengths.
    /// </summary>
    public sealed class AdvFoundationSecRebarZone : SettingText, IUnitEntity
    {
        public AdvFoundationSecRebarZone() : base() { }

        public override string Display => "Foundation/Slab Section Rebar Zone Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }
    public sealed class AdvFoundationSecLineText : SettingText
    {
        public AdvFoundationSecLineText() : base() { }

        public override string Display => "Foundation/Slab Section line Text";

    }

    public sealed class AdvFoundationSecAddedText : SettingText
    {
        public AdvFoundationSecAddedText() : base() { }

        public override string Display => "Foundation/Slab Section Added Rebar Text";

    }
    /// <summary>
    /// The punch detail title and scale texts carry no unit. The punch detail rebar text below
    /// does.
    /// </summary>
    public sealed class AdvFoundationPunchDetailTitleText : SettingText
    {
        public AdvFoundationPunchDetailTitleText() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Title Text";

    }
    public sealed class AdvFoundationPunchDetailScaleText : SettingText
    {
        public AdvFoundationPunchDetailScaleText() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Scale Text";

    }
    public sealed class AdvFoundationPunchDetailRebarText : SettingText, IUnitEntity
    {
        public AdvFoundationPunchDetailRebarText() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Rebar Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }
    /// <summary>
    /// The warning text has only a label. It does not implement IUnitEntity, so code that sets
    /// units by that interface skips it.
    /// </summary>
    public sealed class AdvFoundationWrnText : SettingText
    {
        public AdvFoundationWrnText() : base() { }

        public override string Display => "Foundation/Slab Warning Text";

    }


    /// <summary>
    /// The connecting-beam size and stirrup texts end this region. Both implement IUnitEntity for
    /// the lengths they display.
    /// </summary>
    public sealed class AdvFoundationPlanStrapBeamSizeText : SettingText, IUnitEntity
    {
        public AdvFoundationPlanStrapBeamSizeText() : base() { }

        public override string Display => "Connecting Beams Size Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    public sealed class AdvFoundationPlanStrapBeamStirrupText : SettingText, IUnitEntity
    {
        public AdvFoundationPlanStrapBeamStirrupText() : base() { }

        public override string Display => "Connecting Beams Stirrups Text";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    #endregion

    #region BeamSection

    #region Blocks
    /// <summary>
    /// DebuggerDisplay makes the debugger show the Display label for this type. It is the only type
    /// in this file with that attribute.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Display}")]
    public sealed class BeamSectionRebarUp : SettingBlock
    {
        public BeamSectionRebarUp() : base() { }

        public override string Display => "Beam Section Rebar Up";

    }
    
    /// <summary>
    /// The bottom, web and torsional rebar blocks mirror the top one. Each is a separate
    /// SettingBlock type so each keeps its own settings.
    /// </summary>
    public sealed class BeamSectionRebarDn : SettingBlock
    {
        public BeamSectionRebarDn() : base() { }

        public override string Display => "Beam Section Rebar Down";

    }
    
    public sealed class BeamSectionRebarWeb : SettingBlock
    {
        public BeamSectionRebarWeb() : base() { }

        public override string Display => "Beam Section Rebar Web";

    }

    public sealed class BeamSectionRebarTor : SettingBlock
    {
        public BeamSectionRebarTor() : base() { }

        public override string Display => "Beam Section Rebar Torsional";

    }
    #endregion
    #region Dimentions

    /// <summary>
    /// This abstract class adds no members to SettingAlignedDimension. Its only effect is a common
    /// type that all beam-section dimensions share.
    /// </summary>
    public abstract class BeamSectionDimention : SettingAlignedDimension
    {
        public BeamSectionDimention() : base() { }
    }

    /// <summary>
    /// BeamSecDim is the only concrete beam-section dimension here, and its measured lengths follow
    /// LengthUnit.
    /// </summary>
    public sealed class BeamSecDim : BeamSectionDimention, IUnitEntity
    {
        public BeamSecDim() : base() { }

        public override string Display => "Beam Section Dimention";

        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Editable(true), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }

    #endregion
    #region Leaders

    /// <summary>
    /// This is the shared abstract base for beam-section leaders and adds no members. There are
    /// five sealed leaders below: top, bottom, web and torsional rebar, and stirrup.
    /// </summary>
    public abstract class BeamSecLeader : SettingLeader
    {
        public BeamSecLeader() : base() { }
    }

    public sealed class BeamSectionRebarUpLeader : BeamSecLeader
    {
        public BeamSectionRebarUpLeader() : base() { }

        public override string Display => "Beam Section Rebar Up Leader";

    }
    
    public sealed class BeamSectionRebarDnLeader : BeamSecLeader
    {
        public BeamSectionRebarDnLeader() : base() { }

        public override string Display => "Beam Section Rebar Down Leader";

    }
    
    public sealed class BeamSectionRebarWebLeader : BeamSecLeader
    {
        public BeamSectionRebarWebLeader() : base() { }

        public override string Display => "Beam Section Rebar Web Leader";

    }

    public sealed class BeamSectionRebarTorLeader : BeamSecLeader
    {
        public BeamSectionRebarTorLeader() : base() { }

        public override string Display => "Beam Section Rebar Torsional Leader";
    }

    /// <summary>
    /// The stirrup leader has no matching block type in this file. It is a leader setting only.
    /// </summary>
    public sealed class BeamSectionStirrupLeader : BeamSecLeader
    {
        public BeamSectionStirrupLeader() : base() { }

        public override string Display => "Beam Section Stirrup Leader";

    }
    #endregion
    #region Polylines

    /// <summary>
    /// This is the shared abstract base for beam-section polylines. The sign and body polylines
    /// derive from it.
    /// </summary>
    public abstract class BeamSecLines : SettingPolyline
    {
        public BeamSecLines() : base() { }
    }

    /// <summary>
    /// The up and down sign polylines are separate types, so each keeps its own polyline settings.
    /// </summary>
    public sealed class BeamSectionSignUp : BeamSecLines
    {
        public BeamSectionSignUp() : base() { }

        public override string Display => "Beam Section Sign Up";

    }
    
    public sealed class BeamSectionSignDn : BeamSecLines
    {
        public BeamSectionSignDn() : base() { }

        public override string Display => "Beam Section Sign Down";

    }
    
    public sealed class BeamSectionBody : BeamSecLines
    {
        public BeamSectionBody() : base() { }

        public override string Display => "Beam Section Body";

    }

    /// <summary>
    /// The crosstie polyline derives directly from SettingPolyline, not from BeamSecLines, so a
    /// check for BeamSecLines does not match it.
    /// </summary>
    public sealed class BeamSectionSanj : SettingPolyline
    {
        public BeamSectionSanj() : base() { }

        public override string Display => "Beam Section Crosstie";

    }
    #endregion
    #endregion

}
