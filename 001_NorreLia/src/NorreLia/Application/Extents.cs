using Autodesk.AutoCAD.Geometry;
using System;
using CadObjectExtensions;

namespace NorreLia.Application
{
    /// <summary>
    /// Struct that holds the 3D Extents(bounding box) of an entity in model space.
    /// </summary>
    public struct Extents : IFormattable
    {
        /// <summary>
        /// Kept as a mutable field so TransformBy and Add change this struct in place; calling them
        /// on a copy leaves the original unchanged.
        /// </summary>
        Autodesk.AutoCAD.DatabaseServices.Extents3d extents3d;

        /// <summary>
        /// Initializes a new instance of the Extents structure 
        /// using the specified MinPoint and MaxPoint.
        /// </summary>
        /// <param name="min">MinPoint</param>
        /// <param name="max">MaxPoint</param>
        public Extents(Point min, Point max)
        {
            // Min and max are passed to AutoCAD as given; Extents3d may reject points where a min
            // coordinate exceeds its max.
            extents3d = new Autodesk.AutoCAD.DatabaseServices.Extents3d(min.GetNativePoint(), max.GetNativePoint());
        }

        internal Extents(Autodesk.AutoCAD.DatabaseServices.Extents3d autoCADExtents3d)
        {
            this.extents3d = autoCADExtents3d;
        }

        internal Autodesk.AutoCAD.DatabaseServices.Extents3d GetNativeExtents()
        {
            return extents3d;
        }

        /// <summary>
        /// MaxPoint, Point that has max x,y,z dimensions of the Extents structure.
        /// </summary>
        public Point MaxPoint
        {
            get { return GetNativeExtents().MaxPoint.ToPoint(); }
        }

        /// <summary>
        /// MinPoint, Point that has min x,y,z dimensions of the Extents structure.
        /// </summary>
        public Point MinPoint
        {
            get { return GetNativeExtents().MinPoint.ToPoint(); }
        }

        /// <summary>
        /// Indicates wheather the two Extents structures are equal
        /// </summary>
        public static bool operator ==(Extents a, Extents b)
        {
            // Equality compares the wrapped AutoCAD extents, so two structs holding the same min
            // and max points are equal.
            return a.GetNativeExtents() == b.GetNativeExtents();
        }

        /// <summary>
        /// Indicates wheather the two Extents structures are not equal
        /// </summary>
        public static bool operator !=(Extents a, Extents b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Transforms the value in current object using the
        /// specified matrix. 
        /// </summary>
        public void TransformBy(Matrix matrix)
        {
            // Transforms the box by the given matrix in place; on a readonly field or property
            // copy the change is lost.
            extents3d.TransformBy(matrix.GetNativeMatrix());
        }

        /// <summary>
        /// Expands the current limits with Extents structure.
        /// </summary>
        public void Add(Extents source)
        {
            // Grows this box to also enclose the source box; the source is left unchanged.
            extents3d.AddExtents(source.GetNativeExtents());
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Extents)
                return GetNativeExtents().Equals(((Extents)obj).GetNativeExtents());

            // A non-Extents argument is handed to the native Extents3d equality, so a raw
            // Extents3d with the same bounds can compare equal.
            return GetNativeExtents().Equals(obj);
        }

        /// <summary>
        /// Serves as a hash function for extents3d class.
        /// </summary>
        public override int GetHashCode()
        {
            return GetNativeExtents().GetHashCode();
        }

        /// <summary>
        /// Returns a text which represents Extents.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return GetNativeExtents().ToString(format, formatProvider);
        }
    }
}
