using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Other rebar and plan axis styles that SettingExtention maps a style NAME to.
    /// </summary>
    public sealed class OtherRebar : Rebar
    {
        public OtherRebar() : base() { }
        public override string Display => "Other Rebar";
    }
    public sealed class OtherRebarLeader : SettingLeader
    {
        public OtherRebarLeader() : base() { }
        public override string Display => "Other Rebar Leader";
    }
    public sealed class OtherRebarLengthText : RebarText, IUnitEntity
    {
        public OtherRebarLengthText() : base() { }
        public override string Display => "Other Rebar Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class OtherRebarText : RebarText
    {
        public OtherRebarText() : base() { }
        public override string Display => "Other Rebar Text";
    }
    public sealed class PlanAxisCircle : SettingCircle
    {
        public PlanAxisCircle() : base() { }
        public override string Display => "Plan Axis Circle";
    }
    public sealed class PlanAxisColBlock : SettingBlock
    {
        public PlanAxisColBlock() : base() { }
        public override string Display => "Plan Axis Column Block";
    }
    public sealed class PlanAxisDim : SettingAlignedDimension
    {
        public PlanAxisDim() : base() { }
        public override string Display => "Plan Axis Dimension";
    }
}
