/*
 * Declares the setting types for the rebar list table. These cover a block for stirrup shapes, a
 * position circle, polyline kinds for table lines and rebar shapes, and a text hierarchy for
 * titles, headlines and cell contents. Each sealed leaf overrides Display with its label. Abstract
 * intermediates such as TableLines, HeadlineText and ListContext let code select a whole group by
 * type. ListCutLenText, ListScrapText and ListSubText add an editable LengthUnit through
 * IUnitEntity.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using System.Diagnostics;
using NorreLia.Data;
using Autodesk.AutoCAD.EditorInput;
using NorreLia.Data;
using System.ComponentModel;
using System.Collections.Generic;
namespace NorreLia.Application.Setting
{
    public sealed class TableStirrupShapeBlock : SettingBlock
    {
        public TableStirrupShapeBlock() : base() { }
        public override string Display => "Table Stirrup Shape Block";
    }
    /// <summary>
    /// DebuggerDisplay shows this setting by its Display label in the debugger.
    /// </summary>
    [DebuggerDisplay("{Display}")]
    public sealed class ListPosCircle : SettingCircle
    {
        public ListPosCircle() : base() { }
        public override string Display => "List Pos Circle";
    }
    public abstract class TableLines : SettingPolyline
    {
        public TableLines() : base() { }
    }
    /// <summary>
    /// Abstract polyline group whose one subclass in this file is TableCutShape.
    /// </summary>
    public abstract class TableRebar : SettingPolyline
    {
        public TableRebar() : base() { }
    }
    public sealed class TableBody : TableLines
    {
        public TableBody() : base() { }
        public override string Display => "Table Body Line";
    }
    public sealed class TableVerLine : TableLines
    {
        public TableVerLine() : base() { }
        public override string Display => "Table Vertical Line";
    }
    /// <summary>
    /// Derives straight from SettingPolyline rather than from TableLines or TableRebar, so a check
    /// against either group does not match it.
    /// </summary>
    public sealed class TableBarShape : SettingPolyline
    {
        public TableBarShape() : base() { }
        public override string Display => "Table Rebar Shape";
    }
    public sealed class TableHorLine : TableLines
    {
        public TableHorLine() : base() { }
        public override string Display => "Table Horizontal Line";
    }
    public sealed class TableCutShape : TableRebar
    {
        public TableCutShape() : base() { }
        public override string Display => "Table Cut Shape";
    }
    public abstract class ListText : SettingText
    {
        public ListText() { }
    }
    /// <summary>
    /// ListContext marks the table's cell-content texts. ListTitleText and the headline texts
    /// derive from ListText directly, so they fall outside this group.
    /// </summary>
    public abstract class ListContext : ListText
    {
        public ListContext() { }
    }
    public sealed class ListTitleText : ListText
    {
        public ListTitleText() : base() { }
        public override string Display => "Table Title Text";
    }
    /// <summary>
    /// Groups the two headline text kinds, ListPhiHeadlineText and ListHeadlineText, under
    /// ListText.
    /// </summary>
    public abstract class HeadlineText : ListText
    {
        public HeadlineText() : base() { }
    }
    public sealed class ListPhiHeadlineText : HeadlineText
    {
        public ListPhiHeadlineText() : base() { }
        public override string Display => "Table Phi Headline Text";
    }
    public sealed class ListHeadlineText : HeadlineText
    {
        public ListHeadlineText() : base() { }
        public override string Display => "Table Headline Text";
    }
    public sealed class ListCutLenText : ListContext, IUnitEntity
    {
        public ListCutLenText() : base() { }
        public override string Display => "Table Cut Length Text";
        /// <summary>
        /// LengthUnit starts as null. The same attributes, repeated on ListScrapText and
        /// ListSubText, only tell a property editor its label, group and converter.
        /// </summary>
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; } 
    }
    public sealed class ListCutPosText : ListContext
    {
        public ListCutPosText() : base() { }
        public override string Display => "Table Cut Pos Text";
    }
    public sealed class ListJoistBoundingIndex : ListContext
    {
        /// <summary>
        /// Despite its name, this is a text setting, derived through ListContext from SettingText
        /// and labelled Table Joist Bounding Text.
        /// </summary>
        public ListJoistBoundingIndex() : base() { }
        public override string Display => "Table Joist Bounding Text";
    }
    public sealed class ListScrapText : ListContext, IUnitEntity
    {
        public ListScrapText() : base() { }
        public override string Display => "Table Scrapt Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class ListNoText : ListContext
    {
        public ListNoText() : base() { }
        public override string Display => "Table Number Text";
    }
    public sealed class ListSubText : ListContext, IUnitEntity
    {
        public ListSubText() : base() { }
        public override string Display => "Table Subtitle Text";
        [Editable(true), System.ComponentModel.DisplayName("Length"), TypeConverter(typeof(LengthUnitConverter)),
            Category("Unit"),
            Description("Edit length unit of entity")]
        public string LengthUnit { set; get; }
    }
    public sealed class ListReqText : ListContext
    {
        public ListReqText() : base() { }
        public override string Display => "Table Request Text";
    }
    public sealed class ListWasteText : ListContext
    {
        public ListWasteText() : base() { }
        public override string Display => "Table Waste Text";
    }
    /// <summary>
    /// Abstract ListContext subtype for position texts, declaring no members beyond its
    /// constructor.
    /// </summary>
    public abstract class PosText : ListContext
    {
        public PosText() : base() { }
    }
}
