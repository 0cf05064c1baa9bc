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
        Invalid = -9999,
        Operator = -4,
        Text = 1,
        XRefPath = 1,
        Handle = 5,
        LayerName = 8,
        XCoordinate = 10,
        Real = 40,
        TxtSize = 40,
        Int16 = 70,
        Int32 = 90,
        Bool = 290,
        ExtendedDataAsciiString = 1000,
        ExtendedDataRegAppName = 1001,
        ExtendedDataHandle = 1005,
        ExtendedDataWorldXDir = 1013,
        ExtendedDataReal = 1040,
        ExtendedDataInteger16 = 1070,
        ExtendedDataInteger32 = 1071,
    }

    public enum LispDataType
    {
        None = 5000, Double = 5001, Point2d = 5002, Int16 = 5003, Angle = 5004, Text = 5005, ObjectId = 5006, SelectionSet = 5007,
        Orientation = 5008, Point3d = 5009, Int32 = 5010, Void = 5014, ListBegin = 5016, ListEnd = 5017, DottedPair = 5018, Nil = 5019, T_atom = 5021,
    }
}
