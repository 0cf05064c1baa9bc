/*
 * Defines text settings for shear wall drawings: an abstract ShearWallText under SettingText, and
 * sealed subclasses that each fix a Display label for one kind of text, such as titles, scales,
 * legends, axis, level and rebar texts. Subclasses whose text carries a length also implement
 * IUnitEntity and declare a LengthUnit string. That property carries System.ComponentModel
 * attributes, so a property grid reading them shows it as "Length" in a "Unit" category with a
 * description and converts its value through LengthUnitConverter, while Data.Editable(true) marks
 * it editable. Nothing else here holds state or needs a call order.
 */
using System.Drawing.Design;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Abstract and without members of its own, it gives one type that can stand for any shear wall
    /// text between SettingText and the sealed subclasses below.
    /// </summary>
    public abstract class ShearWallText : SettingText
    {
        public ShearWallText()
        {
        }
    }


    /// <summary>
    /// Every subclass in this file has a public parameterless constructor and a constant Display
    /// label, and no two labels in the file repeat.
    /// </summary>
    public sealed class ShWallSectionText : ShearWallText
    {
        public ShWallSectionText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Text";
            }
        }

        
    }

    /// <summary>
    /// One of seven subclasses that implement IUnitEntity; ShearWallText has no LengthUnit, so each
    /// of the seven declares its own.
    /// </summary>
    public sealed class ShWallHorBarText : ShearWallText, IUnitEntity
    {
        public ShWallHorBarText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Horizontal Rebar Text";
            }
        }

       
        /// <summary>
        /// LengthUnit is a plain auto-property, so it stays null until something sets it; the
        /// TypeConverter handles turning grid text into the stored string, and DisplayName makes
        /// the grid label it Length rather than LengthUnit.
        /// </summary>
        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Guide texts like this one have no LengthUnit, unlike ShWallHorBarText above, so a grid shows
    /// no Unit category for them.
    /// </summary>
    public sealed class ShWallHorBarGuideText : ShearWallText
    {
        public ShWallHorBarGuideText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Horizontal Rebar Guide Text";
            }
        }
    }

    public sealed class ShWallBZoneText : ShearWallText, IUnitEntity
    {
        public ShWallBZoneText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Boundary Zone Text";
            }
        }

       
        /// <summary>
        /// This copy of the attribute set is separate from the other six, so any change to how the
        /// unit is shown or converted must be repeated in all seven.
        /// </summary>
        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }

    public sealed class ShWallBZoneGuideText : ShearWallText
    {
        public ShWallBZoneGuideText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Boundary Zone Guide Text";
            }
        }
    }

    public sealed class ShWallAxisText : ShearWallText
    {
        public ShWallAxisText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Axis Text";
            }
        }
    }

    /// <summary>
    /// The two legend texts and the legend guide text further down carry no unit setting.
    /// </summary>
    public sealed class ShWallHorLegendText : ShearWallText
    {
        public ShWallHorLegendText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Horizontal Legend Text";
            }
        }
    }

    public sealed class ShWallEdgeLegendText : ShearWallText
    {
        public ShWallEdgeLegendText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Edge Legend Text";
            }
        }
    }

    public sealed class ShWallTitle : ShearWallText
    {
        public ShWallTitle()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Title Text";
            }
        }
    }

    public sealed class ShWallScaleText : ShearWallText
    {
        public ShWallScaleText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Scale Text";
            }
        }
    }

    /// <summary>
    /// Spandrel title text is a label-only setting like the main and section titles.
    /// </summary>
    public sealed class ShWallSpndTitle : ShearWallText
    {
        public ShWallSpndTitle()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Spandrel Title";
            }
        }
    }

    public sealed class ShWallRebarText : ShearWallText
    {
        public ShWallRebarText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Rebar Text";
            }
        }
    }


    public sealed class ShWallLegGuideText : ShearWallText
    {
        public ShWallLegGuideText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Legend Guide Text";
            }
        }
    }

    /// <summary>
    /// Level text is in the unit-bearing group, so each level text setting holds its own length
    /// unit choice.
    /// </summary>
    public sealed class ShWallLevelText : ShearWallText, IUnitEntity
    {
        public ShWallLevelText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Level Text";
            }
        }


        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// Rebar length text takes a unit, while the plain ShWallRebarText above does not, so the two
    /// cannot share unit handling.
    /// </summary>
    public sealed class ShWallRebarLenText : ShearWallText, IUnitEntity
    {
        public ShWallRebarLenText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Rebar Length Text";
            }
        }

        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// The column stirrup text and its boundary zone variant below each declare their own
    /// LengthUnit, so the two can be set to different units.
    /// </summary>
    public sealed class ShWallSecColStrpText : ShearWallText, IUnitEntity
    {
        public ShWallSecColStrpText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Column Stirrup Text";
            }
        }


        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }

    public sealed class ShWallSecColBZStrpText : ShearWallText, IUnitEntity
    {
        public ShWallSecColBZStrpText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Column Boundary Zone Stirrup Text";
            }
        }

        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }


    /// <summary>
    /// The section horizontal rebar text has its own LengthUnit, separate from the one on
    /// ShWallHorBarText.
    /// </summary>
    public sealed class ShWallSecHorBarText : ShearWallText, IUnitEntity
    {
        public ShWallSecHorBarText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Horizontal Rebar Text";
            }
        }

        [TypeConverter(typeof(LengthUnitConverter)), Data.Editable(true), Description("Edit length unit of entity"), DisplayName("Length"), Category("Unit")]
        public string LengthUnit { get; set; }
    }

    /// <summary>
    /// The section title and scale texts carry no LengthUnit and differ only in their label.
    /// </summary>
    public sealed class ShWallSecTitleText : ShearWallText
    {
        public ShWallSecTitleText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Title Text";
            }
        }
    }

    public sealed class ShWallSecScaleText : ShearWallText
    {
        public ShWallSecScaleText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Scale Text";
            }
        }
    }

    /// <summary>
    /// The last type in the file does not implement IUnitEntity, so this boundary zone rebar text
    /// has no unit setting, unlike ShWallSecColBZStrpText.
    /// </summary>
    public sealed class ShWallSecBZRebarText : ShearWallText
    {
        public ShWallSecBZRebarText()
        {
        }

        public override string Display
        {
            get
            {
                return "Shear Wall Section Boundary Zone Rebar Text";
            }
        }
    }
}
