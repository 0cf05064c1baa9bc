// Stand-in for the AutoCAD host's API: typed values, result buffers and DXF codes (Autodesk.AutoCAD.DatabaseServices).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial struct TypedValue : IEquatable<TypedValue>
    {
        public TypedValue(int typeCode) : this(typeCode, null) { }
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
        public bool Equals(TypedValue o) => TypeCode == o.TypeCode && Equals(Value, o.Value);
        public override bool Equals(object o) => o is TypedValue t && Equals(t);
        public override int GetHashCode() => TypeCode ^ (Value?.GetHashCode() ?? 0);
        public static bool operator ==(TypedValue a, TypedValue b) => a.Equals(b);
        public static bool operator !=(TypedValue a, TypedValue b) => !a.Equals(b);
        public override string ToString() => "(" + TypeCode + "," + Value + ")";
    }

    public partial class ResultBuffer : DisposableWrapper, IEnumerable<TypedValue>, IEnumerable
    {
        private readonly List<TypedValue> values = new List<TypedValue>();
        public ResultBuffer() { }
        public ResultBuffer(params TypedValue[] values) { if (values != null) this.values.AddRange(values); }
        public void Add(TypedValue value) => values.Add(value);
        public void Add(object value) => values.Add((TypedValue)value);
        public TypedValue[] AsArray() => values.ToArray();
        internal int Count => values.Count;
        public IEnumerator<TypedValue> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public override string ToString() => "(" + string.Join(",", values) + ")";
        public override bool Equals(object o) => o is ResultBuffer r && r.values.SequenceEqual(values);
        public override int GetHashCode() => values.Count;
    }

    public partial class ResultBufferEnumerator : IEnumerator<TypedValue>
    {
        private readonly List<TypedValue> values; private int i = -1;
        internal ResultBufferEnumerator(List<TypedValue> values) { this.values = values; }
        public TypedValue Current => values[i];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++i < values.Count;
        public void Reset() => i = -1;
        public void Dispose() { }
    }

    public enum DxfCode
    {
        Invalid = -9999, XDictionary = -6, PReactors = -5, Operator = -4, XDataStart = -3, FirstEntityId = -2, HeaderId = -2, End = -1,
        Start = 0, Text = 1, XRefPath = 1, ShapeName = 2, AttributeTag = 2, BlockName = 2, SymbolTableName = 2, MlineStyleName = 2, SymbolTableRecordName = 2,
        AttributePrompt = 3, DimStyleName = 3, LinetypeProse = 3, TextFontFile = 3, Description = 3, DimPostString = 3,
        TextBigFontFile = 4, DimensionAlternativePrefixSuffix = 4, CLShapeName = 4, SymbolTableRecordComments = 4,
        Handle = 5, DimensionBlock = 5, LinetypeName = 6, DimBlk1 = 6, TextStyleName = 7, DimBlk2 = 7, LayerName = 8, CLShapeText = 9,
        XCoordinate = 10, YCoordinate = 20, ZCoordinate = 30, Elevation = 38, Thickness = 39, Real = 40, TxtSize = 40,
        ViewportHeight = 40, TxtStyleXScale = 41, ViewWidth = 41, ViewportAspect = 41, TxtStylePSize = 42, ViewLensLength = 42,
        ViewFrontClip = 43, ViewBackClip = 44, ShapeXOffset = 44, ShapeYOffset = 45, ViewHeight = 45, ShapeScale = 46, PixelScale = 47,
        LinetypeScale = 48, DashLength = 49, MlineOffset = 49, LinetypeElement = 49, Angle = 50, ViewportSnapAngle = 50, ViewportTwist = 51,
        Visibility = 60, LayerLinetype = 61, Color = 62, HasSubentities = 66, ViewportVisibility = 67, ViewportActive = 68, ViewportNumber = 69,
        Int16 = 70, ViewMode = 71, TxtStyleFlags = 71, RegAppFlags = 71, CircleSides = 72, LinetypeAlign = 72, ViewportZoom = 73,
        LinetypePdc = 73, ViewportIcon = 74, ViewportSnap = 75, ViewportGrid = 76, ViewportSnapStyle = 77, ViewportSnapPair = 78,
        Int32 = 90, Subclass = 100, EmbeddedObjectStart = 101, ControlString = 102, DimVarHandle = 105, UcsOrg = 110, UcsOrientationX = 111,
        UcsOrientationY = 112, XReal = 140, ViewBrightness = 141, ViewContrast = 142, Int64 = 160, XInt16 = 170, NormalX = 210, NormalY = 220,
        NormalZ = 230, XXInt16 = 270, Int8 = 280, RenderMode = 281, Bool = 290, XTextString = 300, BinaryChunk = 310, ArbitraryHandle = 320,
        SoftPointerId = 330, HardPointerId = 340, SoftOwnershipId = 350, HardOwnershipId = 360, LineWeight = 370, PlotStyleNameType = 380,
        PlotStyleNameId = 390, ExtendedInt16 = 400, LayoutName = 410, ColorRgb = 420, ColorName = 430, Alpha = 440, GradientObjType = 450,
        GradientPatType = 451, GradientTintType = 452, GradientColCount = 453, GradientAngle = 460, GradientShift = 461, GradientTintVal = 462,
        GradientColVal = 463, GradientName = 470, Comment = 999, ExtendedDataAsciiString = 1000, ExtendedDataRegAppName = 1001,
        ExtendedDataControlString = 1002, ExtendedDataLayerName = 1003, ExtendedDataBinaryChunk = 1004, ExtendedDataHandle = 1005,
        ExtendedDataXCoordinate = 1010, ExtendedDataWorldXCoordinate = 1011, ExtendedDataWorldXDisp = 1012, ExtendedDataWorldXDir = 1013,
        ExtendedDataYCoordinate = 1020, ExtendedDataWorldYCoordinate = 1021, ExtendedDataWorldYDisp = 1022, ExtendedDataWorldYDir = 1023,
        ExtendedDataZCoordinate = 1030, ExtendedDataWorldZCoordinate = 1031, ExtendedDataWorldZDisp = 1032, ExtendedDataWorldZDir = 1033,
        ExtendedDataReal = 1040, ExtendedDataDist = 1041, ExtendedDataScale = 1042, ExtendedDataInteger16 = 1070, ExtendedDataInteger32 = 1071,
    }

    public enum LispDataType
    {
        None = 5000, Double = 5001, Point2d = 5002, Int16 = 5003, Angle = 5004, Text = 5005, ObjectId = 5006, SelectionSet = 5007,
        Orientation = 5008, Point3d = 5009, Int32 = 5010, Void = 5014, ListBegin = 5016, ListEnd = 5017, DottedPair = 5018, Nil = 5019, T_atom = 5021,
    }
}
