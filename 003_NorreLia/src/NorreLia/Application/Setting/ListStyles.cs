using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// List and table text styles that SettingExtention maps a style NAME to.
    /// </summary>
    public sealed class FoundationPosText : PosText
    {
        public FoundationPosText() : base() { }
        public override string Display => "Foundation Position Text";
    }
    public sealed class ListGlobalText : ListContext
    {
        public ListGlobalText() : base() { }
        public override string Display => "List Global Text";
    }
    public sealed class ListJoistDescriptText : ListContext
    {
        public ListJoistDescriptText() : base() { }
        public override string Display => "List Joist Description Text";
    }
    public sealed class ListJoistHeadlineText : HeadlineText
    {
        public ListJoistHeadlineText() : base() { }
        public override string Display => "List Joist Headline Text";
    }
    public sealed class ListJoistPhiText : ListContext
    {
        public ListJoistPhiText() : base() { }
        public override string Display => "List Joist Phi Text";
    }
    public sealed class ListJoistTitleText : ListText
    {
        public ListJoistTitleText() : base() { }
        public override string Display => "List Joist Title Text";
    }
    public sealed class ListLiveText : ListContext
    {
        public ListLiveText() : base() { }
        public override string Display => "List Live Text";
    }
    public sealed class ListPosLengthText : ListContext, IUnitEntity
    {
        public ListPosLengthText() : base() { }
        public override string Display => "List Position Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class ListTotalLengthText : ListContext, IUnitEntity
    {
        public ListTotalLengthText() : base() { }
        public override string Display => "List Total Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class ListTotalWeigthText : ListContext
    {
        public ListTotalWeigthText() : base() { }
        public override string Display => "List Total Weight Text";
    }
    public sealed class ListTypeRebarText : ListContext
    {
        public ListTypeRebarText() : base() { }
        public override string Display => "List Type Rebar Text";
    }
    public sealed class ListUnitHeadlineText : HeadlineText
    {
        public ListUnitHeadlineText() : base() { }
        public override string Display => "List Unit Headline Text";
    }
    public sealed class ListUnitWeigthText : ListContext
    {
        public ListUnitWeigthText() : base() { }
        public override string Display => "List Unit Weight Text";
    }
    public sealed class TableBeamPosText : PosText
    {
        public TableBeamPosText() : base() { }
        public override string Display => "Table Beam Position Text";
    }
    public sealed class TableBeamStirrPosText : PosText
    {
        public TableBeamStirrPosText() : base() { }
        public override string Display => "Table Beam Stirrup Position Text";
    }
    public sealed class TableJoistLText : ListContext, IUnitEntity
    {
        public TableJoistLText() : base() { }
        public override string Display => "Table Joist Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class TableJoistNoText : ListContext
    {
        public TableJoistNoText() : base() { }
        public override string Display => "Table Joist Number Text";
    }
    public sealed class TableJoistPosText : PosText
    {
        public TableJoistPosText() : base() { }
        public override string Display => "Table Joist Position Text";
    }
    public sealed class TableJoistSumText : ListContext
    {
        public TableJoistSumText() : base() { }
        public override string Display => "Table Joist Sum Text";
    }
    public sealed class TableJoistSumtitleText : ListContext
    {
        public TableJoistSumtitleText() : base() { }
        public override string Display => "Table Joist Sum Title Text";
    }
    public sealed class TableLText : ListContext, IUnitEntity
    {
        public TableLText() : base() { }
        public override string Display => "Table Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class TablePhiText : ListContext
    {
        public TablePhiText() : base() { }
        public override string Display => "Table Phi Text";
    }
    public sealed class TablePosText : PosText
    {
        public TablePosText() : base() { }
        public override string Display => "Table Position Text";
    }
    public sealed class TableShapeLenText : ListContext, IUnitEntity
    {
        public TableShapeLenText() : base() { }
        public override string Display => "Table Shape Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class TableSpndPosText : PosText
    {
        public TableSpndPosText() : base() { }
        public override string Display => "Table Spandrel Position Text";
    }
    public sealed class TableStairPosText : PosText
    {
        public TableStairPosText() : base() { }
        public override string Display => "Table Stair Position Text";
    }
    public sealed class TableSumText : ListContext
    {
        public TableSumText() : base() { }
        public override string Display => "Table Sum Text";
    }
    public sealed class TableSumtitleText : ListContext
    {
        public TableSumtitleText() : base() { }
        public override string Display => "Table Sum Title Text";
    }
    public sealed class TableTWText : ListContext
    {
        public TableTWText() : base() { }
        public override string Display => "Table Total Weight Text";
    }
    public sealed class TableWText : ListContext
    {
        public TableWText() : base() { }
        public override string Display => "Table Weight Text";
    }
    public sealed class TableWallPosText : PosText
    {
        public TableWallPosText() : base() { }
        public override string Display => "Table Wall Position Text";
    }
    public sealed class TableWallSecStirrPosText : PosText
    {
        public TableWallSecStirrPosText() : base() { }
        public override string Display => "Table Wall Section Stirrup Position Text";
    }
    public sealed class TableWallStirrPosText : PosText
    {
        public TableWallStirrPosText() : base() { }
        public override string Display => "Table Wall Stirrup Position Text";
    }
}
