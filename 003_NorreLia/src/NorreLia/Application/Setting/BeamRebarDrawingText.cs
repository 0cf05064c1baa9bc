/*
 * Builds the class tree of text setting kinds for beam rebar drawings. BeamText sits on
 * SettingText and splits into the axis text and the abstract BeamTextRebars, which groups main
 * rebar, added rebar and story texts through three more abstract classes. Concrete sealed kinds
 * add only a constant Display label, except the length kinds, which also implement IUnitEntity and
 * expose a LengthUnit string described by component-model attributes. Every constructor only
 * chains to base(), so all setup comes through SettingText.
 */
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Abstract
    /// </summary>
    public abstract class BeamText : SettingText
    {
        /// <summary>
        /// Nothing beam-specific is set up at this level; the class only groups the beam text kinds
        /// by type.
        /// </summary>
        public BeamText()
            : base()
        {
        }
    }
    /// <summary>
    /// Direct child of BeamText, not of BeamTextRebars, so a type test for BeamTextRebars does not
    /// match the axis text.
    /// </summary>
    public sealed class BeamTextAxe : BeamText
    {
        public BeamTextAxe()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Axe";
            }
        }
    }
    /// <summary>
    /// Abstract middle layer: a type test against it catches every main, added and story rebar text
    /// kind at once while leaving out the axis text.
    /// </summary>
    public abstract class BeamTextRebars : BeamText
    {
        public BeamTextRebars()
            : base()
        {
        }
    }
    /// <summary>
    /// Abstract
    /// </summary>
    public abstract class BeamTextMainRebars : BeamTextRebars
    {
        public BeamTextMainRebars()
            : base()
        {
        }
    }
    /// <summary>
    /// Parent of the added rebar texts and their length variants, and also of the web and torsional
    /// rebar length texts, which therefore count as added rebar texts by type.
    /// </summary>
    public abstract class BeamTextAddedRebars : BeamTextRebars
    {
        public BeamTextAddedRebars()
            : base()
        {
        }
    }
    /// <summary>
    /// Parent of the two story texts for top and bottom main rebar; despite their names, those are
    /// not BeamTextMainRebars.
    /// </summary>
    public abstract class BeamTextStories : BeamTextRebars
    {
        public BeamTextStories()
            : base()
        {
        }
    }
    public sealed class BeamTextTopMain : BeamTextMainRebars
    {
        public BeamTextTopMain()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Top Mainbar";
            }
        }
    }
    public sealed class BeamTextBotMain : BeamTextMainRebars
    {
        public BeamTextBotMain()
        : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Bottem Main Rebar";
            }
        }
    }
    /// <summary>
    /// The four added-rebar label kinds (top, bottom, top middle, bottom middle) differ only in
    /// Display and are told apart by runtime type.
    /// </summary>
    public sealed class BeamTextTopAdded : BeamTextAddedRebars
    {
        public BeamTextTopAdded()
        : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Top Additional Rebar";
            }
        }
    }
    public sealed class BeamTextBotAdded : BeamTextAddedRebars
    {
        public BeamTextBotAdded()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Bottom Additional Rebar";
            }
        }
    }
    public sealed class BeamTextTopMiddleAdded : BeamTextAddedRebars
    {
        public BeamTextTopMiddleAdded()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Top Middle Additional Rebar";
            }
        }
    }
    public sealed class BeamTextBotMiddleAdded : BeamTextAddedRebars
    {
        public BeamTextBotMiddleAdded()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Bottom Middle Additional Rebar";
            }
        }
    }
    /// <summary>
    /// Length variant of the top main rebar text; besides the label it implements IUnitEntity, so
    /// it can be handled through that interface alongside the other length kinds.
    /// </summary>
    public sealed class BeamTextTopMainLength : BeamTextMainRebars, IUnitEntity
    {
        public BeamTextTopMainLength()
            : base()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Text Top Main Rebar Length";
            }
        }
        /// <summary>
        /// These attributes shape how LengthUnit appears in a component-model property editor: the
        /// value goes through LengthUnitConverter, and DisplayName, Description and Category give
        /// the row its caption, help text and "Unit" group.
        /// </summary>
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            // Auto-property with no initializer, so it stays null until a unit is assigned, and
            // any string is stored as given.
            get;
            set;
        }
    }
    /// <summary>
    /// Same pattern as the top main length text: IUnitEntity plus an identically attributed
    /// LengthUnit, so every length kind shows one "Length" row under "Unit".
    /// </summary>
    public sealed class BeamTextBotMainLength : BeamTextMainRebars, IUnitEntity
    {
        public BeamTextBotMainLength()
            : base()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Text Bottom Main Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    /// <summary>
    /// The added-rebar length kinds repeat this pattern; each class keeps its own LengthUnit value,
    /// since nothing is shared between them.
    /// </summary>
    public sealed class BeamTextBotAddedLength : BeamTextAddedRebars, IUnitEntity
    {
        public BeamTextBotAddedLength()
            : base()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Text Bottom Additional Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    public sealed class BeamTextTopAddedLength : BeamTextAddedRebars, IUnitEntity
    {
        public BeamTextTopAddedLength()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Top Additional Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    public sealed class BeamTextTopMiddleAddedLength : BeamTextAddedRebars, IUnitEntity
    {
        public BeamTextTopMiddleAddedLength()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Top Middle Additional Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Grouped under BeamTextAddedRebars although BeamWebRebar derives from BeamMainRebar, so type
    /// tests on the text side place web rebar length with added rebar.
    /// </summary>
    public sealed class BeamTextWebbarLength : BeamTextAddedRebars, IUnitEntity
    {
        public BeamTextWebbarLength()
            : base()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Web Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Same placement for the torsional rebar length text: it counts as an added-rebar text by
    /// type, though BeamTorRebar derives from BeamMainRebar.
    /// </summary>
    public sealed class BeamTextTorbarLength : BeamTextAddedRebars, IUnitEntity
    {
        public BeamTextTorbarLength()
            : base()
        {

        }
        public override string Display
        {
            get
            {
                return "Beam Torsional Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    public sealed class BeamTextBotMiddleAddedLength : BeamTextAddedRebars, IUnitEntity
    {
        public BeamTextBotMiddleAddedLength()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Bottom Middle Additional Rebar Length";
            }
        }
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        public string LengthUnit
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Story text for the top main rebar; it has no LengthUnit and does not implement IUnitEntity.
    /// </summary>
    public sealed class BeamTextTopMainStory : BeamTextStories
    {
        public BeamTextTopMainStory()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Story Top Main Rebar";
            }
        }
    }
    public sealed class BeamTextBotMainStory : BeamTextStories
    {
        public BeamTextBotMainStory()
            : base()
        {
        }
        public override string Display
        {
            get
            {
                return "Beam Text Story Bottom Main Rebar";
            }
        }
    }
}
