/*
 * Declares the NorreLia.Application enums and delegates, the setting interfaces in the nested
 * Setting namespace, and a table of release numbers. BooleanAction, ColorMethod, ColorName and
 * IntersectType take every value from the enums under the Detail alias, so a cast between the two
 * layers keeps the meaning. The other enums carry numbers of their own. Some attach StringValue
 * display text, and some add alias members that share a value with another member.
 */
using NorreLia.Application;
using System;
using Detail = Lanrarix.Application;

namespace NorreLia.Application
{
    namespace Setting
    {
        public interface ISettingEntity
        {
            System.Collections.Generic.List<object> SourceList { get; set; }
            string Display { get; }
        }
        public interface IUnitEntity
        {
            string LengthUnit { get; set; }
        }
    }
    /// <summary>
    /// Holds only constants, and the values rise in declared order, so a &gt;= test against one
    /// entry accepts that number and every later entry; AutoCAD2015 and AutoCAD2017 are int
    /// literals widened to 20.0 and 21.0.
    /// </summary>
    internal struct AutoCADVersions
    {
        public const double AutoCAD2010 = 18.0, AutoCAD2011 = 18.1, AutoCAD2012 = 18.2, AutoCAD2013 = 19.0, AutoCAD2014 = 19.1, AutoCAD2015 = 20, AutoCAD2016 = 20.1, AutoCAD2017 = 21;
    }
    /// <summary>
    /// Each member takes its number from the matching LanraRix enum, so a cast between the two
    /// keeps its meaning.
    /// </summary>
    public enum BooleanAction
    {
        Union = Detail.BooleanAction.Union,
        Intersect = Detail.BooleanAction.Intersect,
        Subtract = Detail.BooleanAction.Subtract,
    }
    /// <summary>
    /// Mirrors LanraRix.Application.ColorMethod, which in turn takes AutoCAD's values, so casts
    /// pass through both layers.
    /// </summary>
    public enum ColorMethod
    {
        ByLayer = Detail.ColorMethod.ByLayer,
        ByBlock = Detail.ColorMethod.ByBlock,
        ByColor = Detail.ColorMethod.ByColor
    }
    /// <summary>
    /// Values come from LanraRix ColorName, which runs 0 to 6 from Black;
    /// NorreLia.Common.Document.ColorName numbers the same colors from 1.
    /// </summary>
    public enum ColorName
    {
        Black = Detail.ColorName.Black,
        Red = Detail.ColorName.Red,
        Yellow = Detail.ColorName.Yellow,
        Green = Detail.ColorName.Green,
        Cyan = Detail.ColorName.Cyan,
        Blue = Detail.ColorName.Blue,
        Magenta = Detail.ColorName.Magenta
    }
    /// <summary>
    /// Signs run opposite to Polar: CW is 1 here while Polar.Clock is -1, so a plain cast turns CW
    /// into Polar.Anti.
    /// </summary>
    public enum CurveDirection
    {
        CW = 1, CCW = -1, Neutral = 0
    }
    internal delegate void DBAction(Database database);
    public enum DerivativeDegree
    {
        First, Second
    }
    public enum DimensionType
    {
        Aligned, Rotated, Angular
    }
    public enum HatchStyle
    {
        [Data.StringValue("Normal")]
        Normal = 0,
        [Data.StringValue("Outer")]
        Outer = 1,
        [Data.StringValue("Ignore")]
        Ignore = 2,
    }
    /// <summary>
    /// Middle is 4 here but 2 in VerticalAlign, so a cast between the two alignment enums does not
    /// keep Middle.
    /// </summary>
    public enum HorizontalAlign
    {
        Left, Center, Right, Align, Middle, Fit
    }
    /// <summary>
    /// Values are taken from LanraRix IntersectType so a direct cast gives the same choice.
    /// </summary>
    public enum IntersectType
    {
        OnBoth = Detail.IntersectType.OnBoth,
        Extend1st = Detail.IntersectType.Extend1st,
        Extend2nd = Detail.IntersectType.Extend2nd,
        ExtendBoth = Detail.IntersectType.ExtendBoth
    }
    /// <summary>
    /// Each value is the width in hundredths of a millimetre that its StringValue shows, e.g.
    /// LineWeight053 is 53 for 0.53 mm; ByDefault -3, ByBlock -2 and ByLayer -1 are the only
    /// negative members.
    /// </summary>
    public enum LineWeight
    {
        [Data.StringValue("ByDefault")]
        ByLineWeightDefault = -3,
        [Data.StringValue("ByBlock")]
        ByBlock = -2,
        [Data.StringValue("ByLayer")]
        ByLayer = -1,
        [Data.StringValue("0.00 mm")]
        LineWeight000 = 0,
        [Data.StringValue("0.05 mm")]
        LineWeight005 = 5,
        [Data.StringValue("0.09 mm")]
        LineWeight009 = 9,
        [Data.StringValue("0.13 mm")]
        LineWeight013 = 13,
        [Data.StringValue("0.15 mm")]
        LineWeight015 = 15,
        [Data.StringValue("0.18 mm")]
        LineWeight018 = 18,
        [Data.StringValue("0.20 mm")]
        LineWeight020 = 20,
        [Data.StringValue("0.25 mm")]
        LineWeight025 = 25,
        [Data.StringValue("0.30 mm")]
        LineWeight030 = 30,
        [Data.StringValue("0.35 mm")]
        LineWeight035 = 35,
        [Data.StringValue("0.40 mm")]
        LineWeight040 = 40,
        [Data.StringValue("0.50 mm")]
        LineWeight050 = 50,
        [Data.StringValue("0.53 mm")]
        LineWeight053 = 53,
        [Data.StringValue("0.60 mm")]
        LineWeight060 = 60,
        [Data.StringValue("0.70 mm")]
        LineWeight070 = 70,
        [Data.StringValue("0.80 mm")]
        LineWeight080 = 80,
        [Data.StringValue("0.90 mm")]
        LineWeight090 = 90,
        [Data.StringValue("1.00 mm")]
        LineWeight100 = 100,
        [Data.StringValue("1.06 mm")]
        LineWeight106 = 106,
        [Data.StringValue("1.20 mm")]
        LineWeight120 = 120,
        [Data.StringValue("1.40 mm")]
        LineWeight140 = 140,
        [Data.StringValue("1.58 mm")]
        LineWeight158 = 158,
        [Data.StringValue("2.00 mm")]
        LineWeight200 = 200,
        [Data.StringValue("2.11 mm")]
        LineWeight211 = 211
    }
    public enum MergeType
    {
        Row, Column
    }
    /// <summary>
    /// Numbered 0 to 2 by position, not taken from LanraRix.Application.OpenMode, whose values come
    /// from AutoCAD; a cast between them holds only where the numbers agree.
    /// </summary>
    internal enum OpenMode
    {
        Read, Write, Notify
    }
    /// <summary>
    /// TwoDimensional and ThreeDimensional share values with Is2d and Is3d, so a switch can name
    /// only one of each pair, and ToString may print either name.
    /// </summary>
    public enum PointType
    {
        Is2d, Is3d,
        TwoDimensional = Is2d, ThreeDimensional = Is3d
    }
    /// <summary>
    /// Neutral 0 is the default; Anti and Clock are aliases, with the same switch and ToString
    /// limits as in PointType.
    /// </summary>
    public enum Polar
    {
        Positive = 1, Negative = -1, Neutral = 0,
        // Anticlockwise is the positive sense.
        Anti = Positive, Clock = Negative
    }
    public enum Poly3dType
    {
        Simple, Quad, Cubic
    }
    public enum Products
    {
        [Data.StringValue("VALDANEX")]
        VALDANEX,
        [Data.StringValue("SPIDER")]
        SPIDER
    }
    public delegate void Progress(ProgressParameter parameter);
    /// <summary>
    /// Keyword, Cancel and Error are the only negative members, so a named value below zero is one
    /// of those three.
    /// </summary>
    public enum PromptStatus
    {
        Keyword = -5005, Cancel = -5002, Error = -5001, None = 5000, Modeless = 5027, Other = 5028, OK = 5100
    }
    /// <summary>
    /// Left, On and Right are -1, 0 and 1, so they order like a sign; In, Out, Ray and NotDetected
    /// follow from 2 to 5, and On is the default.
    /// </summary>
    public enum Side
    {
        Left = -1, On = 0, Right = 1, In = 2, Out = 3, Ray = 4, NotDetected = 5
    }
    public enum VerticalAlign
    {
        Base, Bottom, Middle, Top
    }
}
