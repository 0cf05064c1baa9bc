/*
 * Holds an AutoCAD Extents3d box behind the project's Point and Matrix types, passing equality,
 * hashing and formatting to it. Extents is a struct, so TransformBy and Add change only the
 * variable they are called on.
 */
using System;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application
{
    public struct Extents : IFormattable
    {
        private Extents3d _Refrence;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Extents(Point min, Point max)
        {
            _Refrence = new Extents3d(min.Refrence, max.Refrence);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Extents(Extents3d autoCADExtents3d)
        {
            _Refrence = autoCADExtents3d;
        }

        /// <summary>
        /// Returns a copy of the field. TransformBy and Add therefore act on _Refrence directly;
        /// going through this property would change only the copy.
        /// </summary>
        internal Extents3d RefrenceValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _Refrence;
        }

        public Point MaxPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => RefrenceValue.MaxPoint.ToPoint();
        }

        public Point MinPoint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => RefrenceValue.MinPoint.ToPoint();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator ==(Extents a, Extents b) => a.RefrenceValue == b.RefrenceValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(Extents a, Extents b) => !(a == b);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TransformBy(Matrix matrix) => _Refrence.TransformBy(matrix.Refrence);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(Extents source) => _Refrence.AddExtents(source.RefrenceValue);

        /// <summary>
        /// Another Extents compares by box. Any other obj is handed to Extents3d.Equals, so a raw
        /// Extents3d with the same corners can also compare equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj) => obj is Extents other ? RefrenceValue.Equals(other.RefrenceValue) : RefrenceValue.Equals(obj);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode() => RefrenceValue.GetHashCode();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ToString(string format, IFormatProvider formatProvider) => RefrenceValue.ToString(format, formatProvider);
    }
}
