/*
 * Declares the concrete setting kinds for foundation and slab drawings: section bodies and added
 * rebar, elevation, break and axe lines, punch detail linework, multileaders, a point, plan and
 * title texts, and rebar and length texts. Every concrete class is sealed, chains to its base's
 * parameterless constructor and overrides Display with a fixed label. So two kinds with the same
 * base differ only in their type and that label. The two abstract classes, one for multileaders
 * and one for rebar text, add no members of their own. Text kinds that show lengths also declare
 * IUnitEntity and carry a LengthUnit string, edited through LengthUnitConverter.
 */
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    // ===========================================================
    // START PLAN POLYLINE
    // ===========================================================

    public sealed class AdvFoundationSecAddedBar : AdvFoundationRebar
    {
        /// <summary>
        /// Adds no state of its own, so all initialisation comes from the AdvFoundationRebar
        /// parameterless constructor.
        /// </summary>
        public AdvFoundationSecAddedBar() : base() { }

        /// <summary>
        /// An expression-bodied override, so each read returns the same literal; this label is the
        /// only member the class adds to its base.
        /// </summary>
        public override string Display => "Foundation/Slab Section Added Rebar";
    }

    /// <summary>
    /// Shares AdvFoundationBody with the lean concrete body and the punch detail column body below;
    /// the three differ only in type and Display text.
    /// </summary>
    public sealed class AdvFoundationSecBody : AdvFoundationBody
    {
        public AdvFoundationSecBody() : base() { }

        public override string Display => "Foundation/Slab Section Body";
    }
    public sealed class AdvFoundationMegrBody : AdvFoundationBody
    {
        public AdvFoundationMegrBody() : base() { }

        public override string Display => "Foundation Lean Councrete Body";
    }
    /// <summary>
    /// The elevation, break and axe lines derive straight from SettingPolyline rather than from the
    /// body or rebar bases, so they get only what a plain polyline setting provides.
    /// </summary>
    public sealed class AdvFoundationElevLine : SettingPolyline
    {
        public AdvFoundationElevLine() : base() { }

        public override string Display => "Foundation/Slab Elevation Line";
    }
    public sealed class AdvFoundationBreakLine : SettingPolyline
    {
        public AdvFoundationBreakLine() : base() { }

        public override string Display => "Foundation/Slab Section Break Line";
    }
    public sealed class AdvFoundationSectionAxeLine : SettingPolyline
    {
        public AdvFoundationSectionAxeLine() : base() { }

        public override string Display => "Foundation/Slab Section Axe Line";
    }
    /// <summary>
    /// The axe bubble is the one circle kind in this set, so it is the only class here built on
    /// SettingCircle.
    /// </summary>
    public sealed class AdvFoundationSectionAxeCircle : SettingCircle
    {
        public AdvFoundationSectionAxeCircle() : base() { }

        public override string Display => "Foundation/Slab Section Axe Bubble";
    }
    // ===========================================================
    // MID PLAN POLYLINE
    // ===========================================================

    public sealed class AdvFoundationPunchDetailCrosstie : SettingPolyline
    {
        /// <summary>
        /// Like the other punch detail linework, this adds nothing beyond its SettingPolyline base
        /// and the label below.
        /// </summary>
        public AdvFoundationPunchDetailCrosstie() : base() { }

        public override string Display => "Punch Detail Crossties";
    }
    public sealed class AdvFoundationPunchDetailStirrup : SettingPolyline
    {
        public AdvFoundationPunchDetailStirrup() : base() { }

        public override string Display => "Punch Detail Stirrup";
    }
    /// <summary>
    /// The punch detail column is drawn as a body, so it takes AdvFoundationBody as its base
    /// instead of SettingPolyline like the rest of the punch detail group.
    /// </summary>
    public sealed class AdvFoundationPunchDetailColumnBody : AdvFoundationBody
    {
        public AdvFoundationPunchDetailColumnBody() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Column Body";
    }
    public sealed class AdvFoundationPunchDetailCriticalArea : SettingPolyline
    {
        public AdvFoundationPunchDetailCriticalArea() : base() { }

        /// <summary>
        /// The label reads "Critical Boundary" while the type says critical area, so searching by
        /// type name and searching by label need different words.
        /// </summary>
        public override string Display => "Foundation/Slab Punch Detail Critical Boundary";
    }
    public sealed class AdvFoundationPunchDetailStud : SettingPolyline
    {
        public AdvFoundationPunchDetailStud() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Studs";
    }
    public sealed class AdvFoundationPunchDetailRails : SettingPolyline
    {
        public AdvFoundationPunchDetailRails() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Rails";
    }
    public sealed class AdvFoundationPunchDetailGuideLine : SettingPolyline
    {
        public AdvFoundationPunchDetailGuideLine() : base() { }

        public override string Display => "Foundation/Slab Punch Detail Guideline";
    }
    // ===========================================================
    // START PLAN MLEADER
    // ===========================================================
    public abstract class AdvFoundationMLeader : SettingMLeader
    {
        /// <summary>
        /// Abstract and without members, so it cannot be created on its own; it puts the five
        /// section leaders under one base between them and SettingMLeader, so code can test for or
        /// collect them as AdvFoundationMLeader.
        /// </summary>
        public AdvFoundationMLeader() : base() { }
    }

    public sealed class AdvFoundationSectionRebarLeader : AdvFoundationMLeader
    {
        public AdvFoundationSectionRebarLeader() : base() { }

        public override string Display => "Foundation/Slab Section Main Rebar MLeader";
    }
    public sealed class AdvFoundationSectionHorRebarLeader : AdvFoundationMLeader
    {
        public AdvFoundationSectionHorRebarLeader() : base() { }

        public override string Display => "Foundation/Slab Section Horizontal Rebar Leader";
    }
    public sealed class AdvFoundationSectionLiftRebarLeader : AdvFoundationMLeader
    {
        public AdvFoundationSectionLiftRebarLeader() : base() { }

        public override string Display => "Foundation Lift Rebar Leader";
    }
    public sealed class AdvFoundationSectionDropRebarLeader : AdvFoundationMLeader
    {
        public AdvFoundationSectionDropRebarLeader() : base() { }

        public override string Display => "Slab Drop Rebar Leader";
    }
    public sealed class AdvFoundationSectionWallRebarLeader : AdvFoundationMLeader
    {
        public AdvFoundationSectionWallRebarLeader() : base() { }

        public override string Display => "Foundation/Slab Section Wall Rebar Leader";
    }

    /// <summary>
    /// The single point kind here, built directly on SettingPoint with only a label added.
    /// </summary>
    public sealed class AdvFoundationPoint : SettingPoint
    {
        public AdvFoundationPoint() : base() { }

        public override string Display => "Foundation Point";
    }

    // ===========================================================
    // START PLAN TEXT
    // ===========================================================
    public abstract class AdvRebarText : SettingText
    {
        /// <summary>
        /// The constructor is public, but because the class is abstract it can only run as part of
        /// building a derived instance.
        /// </summary>
        public AdvRebarText() : base() { }
    }

    /// <summary>
    /// The plan title, lift, scale, layer and sub texts derive from SettingText directly and
    /// declare no unit field, so none of them carries a length unit.
    /// </summary>
    public sealed class AdvFoundationPlanTitleText : SettingText
    {
        public AdvFoundationPlanTitleText() : base() { }

        public override string Display => "Foundation/Slab Plan Title Text";
    }

    public sealed class AdvFoundationPlanLiftTitleText : SettingText
    {
        public AdvFoundationPlanLiftTitleText() : base() { }

        public override string Display => "Foundation/Slab Plan Lift Text";
    }
    public sealed class AdvFoundationPlanScaleText : SettingText
    {
        public AdvFoundationPlanScaleText() : base() { }

        public override string Display => "Foundation/Slab Plan Scale Text";
    }

    public sealed class AdvFoundationPlanLayerText : SettingText
    {
        public AdvFoundationPlanLayerText() : base() { }

        public override string Display => "Foundation/Slab Plan Layers Text";
    }
    public sealed class AdvFoundationPlanSubText : SettingText
    {
        public AdvFoundationPlanSubText() : base() { }

        public override string Display => "Foundation/Slab Plan Text";
    }

    // ===========================================================
    // MID PLAN TEXT
    // ===========================================================
    public sealed class AdvFoundationAddedBarText : SettingText
    {
        public AdvFoundationAddedBarText() : base() { }

        public override string Display => "Foundation/Slab Added Rebar Text";
    }
    /// <summary>
    /// Adds a length unit to a plain text setting; lengthUnit holds null until something assigns
    /// LengthUnit.
    /// </summary>
    public sealed class AdvFoundationAddedBarLenText : SettingText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationAddedBarLenText() : base() { }

        public override string Display => "Foundation/Slab Added Rebar Length Text";

        /// <summary>
        /// Category, DisplayName and Description are component-model metadata, so an editor that
        /// reads them lists this property as Length in a Unit group with that description;
        /// TypeConverter names LengthUnitConverter for turning the string to and from what the
        /// editor shows.
        /// </summary>
        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            // A plain pass-through with no check, so any string, null and empty included, is
            // stored and returned exactly as given.
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    /// <summary>
    /// Shear bar text follows the same pattern as the added bar length text: a SettingText with a
    /// LengthUnit string.
    /// </summary>
    public sealed class AdvFoundationShearBarText : SettingText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationShearBarText() : base() { }

        public override string Display => "Foundation/Slab Shear Bar Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    /// <summary>
    /// The punch message is a text kind with no unit, built on SettingText like the plan titles.
    /// </summary>
    public sealed class AdvFoundationPlanPunchMessage : SettingText
    {
        public AdvFoundationPlanPunchMessage() : base() { }

        public override string Display => "Foundation/Slab Punch Message";
    }

    // ===========================================================
    // START REBAR PLAN TEXT
    // ===========================================================
    public sealed class AdvFoundationMainBarText : RebarText, IUnitEntity
    {
        /// <summary>
        /// The main, lift, drop and corner rebar texts derive from RebarText rather than
        /// SettingText, while the length texts further down derive from SettingText; both groups
        /// carry the same kind of LengthUnit string.
        /// </summary>
        string lengthUnit;
        public AdvFoundationMainBarText() : base() { }

        public override string Display => "Foundation/Slab Main Rebar Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    /// <summary>
    /// The axe name text labels the section axe bubble drawn by AdvFoundationSectionAxeCircle and,
    /// like the other plain texts, has no unit.
    /// </summary>
    public sealed class AdvFoundationSectionAxeNameText : SettingText
    {
        public AdvFoundationSectionAxeNameText() : base() { }

        public override string Display => "Foundation/Slab Section Axe Name Text";
    }
    public sealed class AdvFoundationLiftBarText : RebarText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationLiftBarText() : base() { }

        public override string Display => "Foundation Lift Rebar Text";

        /// <summary>
        /// The same five attributes as the other LengthUnit properties, listed in another order,
        /// which does not change what each attribute says.
        /// </summary>
        [DisplayName("Length")]
        [Category("Unit")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit
        {
            // Same pass-through as the other unit properties: no conversion or validation happens
            // here, only in whatever LengthUnitConverter does when the value is edited.
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    public sealed class AdvFoundationDropBarText : RebarText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationDropBarText() : base() { }

        /// <summary>
        /// The drop and corner rebar labels start with "Slab" and the lift labels with
        /// "Foundation", unlike the shared "Foundation/Slab" labels elsewhere.
        /// </summary>
        public override string Display => "Slab Drop Rebar Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    public sealed class AdvFoundationCornerBarText : RebarText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationCornerBarText() : base() { }

        public override string Display => "Slab Corner Rebar Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    /// <summary>
    /// The SettingText-based length companion to the main rebar text, holding its own LengthUnit
    /// separate from the one on AdvFoundationMainBarText.
    /// </summary>
    public sealed class AdvFoundationMainBarLenText : SettingText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationMainBarLenText() : base() { }

        public override string Display => "Foundation/Slab Rebar Length Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    /// <summary>
    /// The length companion to the lift rebar text, with its own independent unit string.
    /// </summary>
    public sealed class AdvFoundationLiftBarLenText : SettingText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationLiftBarLenText() : base() { }

        public override string Display => "Foundation Lift Rebar Length Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
    /// <summary>
    /// The length companion to the corner rebar text; as with the other pairs, setting the unit on
    /// one of the two classes leaves the other unchanged, since each instance stores its own field.
    /// </summary>
    public sealed class AdvFoundationCornerBarLenText : SettingText, IUnitEntity
    {
        string lengthUnit;
        public AdvFoundationCornerBarLenText() : base() { }

        public override string Display => "Slab Corner Rebar Length Text";

        [Editable(true)]
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            // Reads and writes the field directly, so the unit stays null until assigned and any
            // value set is returned unchanged.
            get => lengthUnit;
            set => lengthUnit = value;
        }
    }
}
