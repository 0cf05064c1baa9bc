/*
 * Declares the foundation drawing's text setting types. Each sealed class overrides Display with
 * the label it is shown under. The two that implement IUnitEntity add a LengthUnit string, which a
 * property editor can change through LengthUnitConverter under the Unit category.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;
using System.ComponentModel;
namespace NorreLia.Application.Setting
{
    public sealed class FoundationSecClearDistDnText : SettingText, IUnitEntity
    {
        public FoundationSecClearDistDnText() { }
        public override string Display => "Foundation Section Clear Distance Bottom Text";
        /// <summary>
        /// LengthUnit is a plain auto-property with no initializer, so it stays null until set. The
        /// attributes only tell a property editor how to label, group and convert it.
        /// </summary>
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class FoundationBarLenText : SettingText, IUnitEntity
    {
        public FoundationBarLenText() { }
        public override string Display => "Foundation Rebar Length Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class FoundationSecLineText : SettingText
    {
        public FoundationSecLineText() { }
        public override string Display => "Foundation Section line Text";
    }
    public sealed class FoundationSecAddedBarText : SettingText
    {
        public FoundationSecAddedBarText() { }
        public override string Display => "Foundation Section Added Rebar Text";
    }
    /// <summary>
    /// Unlike the other four classes here, it derives from RebarText, so a check against RebarText
    /// matches it and none of its siblings.
    /// </summary>
    public sealed class FoundationMainBarText : RebarText
    {
        public FoundationMainBarText() { }
        public override string Display => "Foundation Main Rebar Text";
    }
}
