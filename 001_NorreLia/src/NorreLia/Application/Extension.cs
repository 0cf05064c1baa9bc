/*
 * Extension methods that let the library's wrapper types (Entity, Curve, Line, Vector, Point,
 * DataTable) be moved, copied, trimmed, offset, drawn, edited, erased or converted by passing the
 * work to the AutoCAD native objects behind them. The geometric transforms (Move, Mirror, Scale,
 * Rotate) each build a library Matrix and share one private ApplyTransform, which converts it to a
 * native Matrix3d and applies it to every entity. Shorter overloads fill in defaults such as z =
 * 0, the origin or the Z axis, and then call the fuller overload. Draw and Edit work on the
 * current AutoCAD.Database, while Erase uses the database of the first entity it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using NorreLia.Mathematics;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;


namespace NorreLia.Application
{
    /// <summary>
    /// <list type="bullet">
    /// <listheader>
    /// AutodCAD Entity Extension Methods
    /// </listheader>
    /// </list>
    /// </summary>
    public static class Extension
    {
        #region DBObject Extension Methods
        /// <summary>
        /// Copies newObject's Refrence onto source only when source has none yet, so a Refrence
        /// that is already set is kept and never overwritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRefrence(this DBObject source, DBObject newObject)
        {

            if(source.Refrence == null)
            {
                source.Refrence = newObject.Refrence;

            }
        }

        #endregion
        #region Entity Extension Methods

        /// <summary>
        /// The matrix arrives as object and is cast to Matrix, so anything else throws
        /// InvalidCastException. It is converted to a native Matrix3d once, and ToList enumerates
        /// the sequence a single time before TransformBy is called on each entity's native entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ApplyTransform<T>(
            this IEnumerable<T> source,
            object matrix) where T : Entity
        {
            Matrix3d autoCADMatrix3d = ((Matrix)matrix).GetNativeMatrix();
            source.ToList().ForEach(entity => entity.GetNativeEntity().TransformBy(autoCADMatrix3d));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move<T>(this IEnumerable<T> source, Vector movement) where T : Entity
        {
            // A pure translation: moving by (1, 2, 0) sends a point at (5, 5, 0) to (6, 7, 0).
            var matrix = Matrix.Displacement(movement);
            source.ApplyTransform(matrix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move<T>(this IEnumerable<T> source, double x, double y, double z) where T : Entity
        {
            Vector vector = new Vector(x, y, z);
            source.Move(vector);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move<T>(this IEnumerable<T> source, double x, double y) where T : Entity
        {
            // Passing z = 0 keeps the entities at their current elevation.
            source.Move(x, y, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Mirror<T>(this IEnumerable<T> source, Line line) where T : Entity
        {
            // The reflection is about the given line and is applied to every entity in the
            // sequence.
            Matrix matrix = Matrix.Mirroring(line);
            source.ApplyTransform(matrix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Mirror<T>(this IEnumerable<T> source, Point point) where T : Entity
        {
            // Mirroring about a point maps each point p to its reflection through that point.
            Matrix matrix = Matrix.Mirroring(point);
            source.ApplyTransform(matrix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Scale<T>(this IEnumerable<T> source, double factor, Point center) where T : Entity
        {
            Matrix matrix = Matrix.Scaling(factor, center);
            source.ApplyTransform(matrix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Scale<T>(this IEnumerable<T> source, double factor) where T : Entity
        {
            // Scales about the origin: factor 2 moves a point at (1, 1, 0) to (2, 2, 0), not only
            // the entity's size.
            source.Scale(factor, Point.Origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle, Point center, Vector axis) where T : Entity
        {
            Matrix matrix = Matrix.Rotation(angle, center, axis);
            source.ApplyTransform(matrix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle, Point center) where T : Entity
        {
            // Uses the Z axis as the default, so the rotation happens in the XY plane about
            // center.
            source.Rotate(angle, center, Vector.ZAxis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle, Vector axis) where T : Entity
        {
            source.Rotate(angle, Point.Origin, axis);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle) where T : Entity
        {
            // Rotates about the origin around the Z axis.
            source.Rotate(angle, Point.Origin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Copy<T>(this T source) where T : Entity
        {
            // CreateCopy returns an Entity, so the cast back to T throws if the copy is not a T.
            Entity entity = source.CreateCopy();
            return (T)entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CopyAs<T>(this T source) where T : Entity
        {
            // Builds the copy with CreateEntity<T> instead of CreateCopy, and then casts the
            // result to T.
            Entity entity = source.CreateEntity<T>();
            return (T)entity;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Entities Copy(this Entities source)
        {
            // The braces below only group the loop; each entity is duplicated with CreateCopy, so
            // the new collection holds no shared instances.
            Entities entities = new Entities();
            {
                foreach (var entity in source)
                {
                    entities.Add(entity.CreateCopy());
                }
            };

            return entities;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Entities ToEntities<T>(this IEnumerable<T> source) where T : Entity
        {
            Entities entities = new Entities();
            // The sequence is materialised once with ToList and then upcast to Entity so it can go
            // into an Entities collection.
            entities.AddRange(source.ToList().Cast<Entity>());
            return entities;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Plane GetPlane(this Entity entity)
        {
            // Asks the native entity for its plane, casts it to the AutoCAD geometry Plane, and
            // wraps it in the library Plane.
            Autodesk.AutoCAD.Geometry.Plane plane = (Autodesk.AutoCAD.Geometry.Plane)entity.GetNativeEntity().GetPlane();
            return new Plane(plane);
        }

        /// <summary>
        /// Any element that is not a Curve is silently skipped. Both the cutting curve and each
        /// base curve are inverted in place when their Polar is not Positive, and later flipped
        /// back, so the caller's objects end with their original direction. Each base curve is
        /// split by the cutting curve, and a piece is kept only if its midpoint, start point and
        /// end point all lie on the requested side or on the curve itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve[] Trim<T>(this IEnumerable<T> source, Curve curve, Side side, Epsilon epsilon) where T : Entity
        {
            var curveCollection = source.OfType<Curve>().ToList();
            List<Curve> result = new List<Curve>();

            bool source_inverse = false;
            // GetSide is only evaluated against a Positive cutting curve, so which half counts as
            // a given side does not depend on how the caller drew it.
            if (curve.Polar != Polar.Positive)
            {
                source_inverse = true;
                curve.Inverse();
            }

            curveCollection.ForEach(baseCurve =>
            {
                bool isInversed = false;
                if (baseCurve.Polar != Polar.Positive)
                {
                    baseCurve.Inverse();
                    isInversed = true;
                }

                var filteredCurves = baseCurve.Split(curve).ToList().Where(splitCurve =>
                {
                    // Testing the midpoint rejects pieces whose ends touch the cutting curve but
                    // whose body lies on the other side.
                    var direction = curve.GetSide(splitCurve.MidPoint);
                    if (!(direction == side || direction == Side.On)) return false;

                    var startSide = curve.GetSide(splitCurve.StartPoint);
                    if (!(startSide == side || startSide == Side.On)) return false;

                    var endSide = curve.GetSide(splitCurve.EndPoint);
                    return endSide == side || endSide == Side.On;
                }
                ).ToList();

                // Pieces split from a base curve that was inverted are flipped back, so they keep
                // the base curve's original direction.
                if (isInversed) filteredCurves.Inverse();

                result.AddRange(filteredCurves);
            }
            );
            // Restores the cutting curve's original direction, because it was inverted in place
            // above.
            if (source_inverse) curve.Inverse();
            return result.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve[] Trim<T>(this IEnumerable<T> source, Curve curve, Side side) where T : Entity
        {
            // Uses Epsilon.Minimum as the default tolerance.
            return source.Trim(curve, side, Epsilon.Minimum);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Inverse<T>(this IEnumerable<T> source) where T : Curve
        {
            // Inverts each curve in place; nothing is copied.
            source.ToList().ForEach(curve => curve.Inverse());
        }


        #endregion

        #region Curve Extension Methods

        /// <summary>
        /// Returns only the first offset curve that AutoCAD produces, wrapped through
        /// GetOrCreateWrapper. When AutoCAD returns nothing, or the first result is not a native
        /// Curve, the method returns default(T), which is null for these reference types. The cast
        /// to T throws if the wrapper is of another type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T GetOffsetCurve<T>(this T source, double distance) where T : Curve
        {
            T offsetCurve;
            Autodesk.AutoCAD.DatabaseServices.DBObject[] array = (from Autodesk.AutoCAD.DatabaseServices.DBObject dbObject in source.GetAcadCurve().GetOffsetCurves(distance)
                                                                  select dbObject).ToArray();
            if (array.Length != 0 && (array[0] as Autodesk.AutoCAD.DatabaseServices.Curve != null))
            {
                Autodesk.AutoCAD.DatabaseServices.Curve value = (array[0] as Autodesk.AutoCAD.DatabaseServices.Curve);
                offsetCurve = (T)CadObjectExtensions.WrapperExtensions.GetOrCreateWrapper<Autodesk.AutoCAD.DatabaseServices.Curve>(value);
            }
            else
            {
                offsetCurve = default(T);
            }
            return offsetCurve;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Offset<T>(this T source, double distance) where T : Curve
        {
            // For a Line the sign is flipped before offsetting, so Offset(5) on a Line calls
            // GetOffsetCurve(-5).
            if (source as Line != null)
                distance = -distance;
            return source.GetOffsetCurve(distance);
        }

        #endregion

        #region Entities Extension Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw<T>(this IEnumerable<T> source, Database database) where T : Entity
        {
            // Adds every entity in the sequence to the given database through AppendEntities.
            database.AppendEntities<T>(source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw<T>(this IEnumerable<T> source) where T : Entity
        {
            // Draws into the current AutoCAD.Database.
            Database database = AutoCAD.Database;
            source.Draw(database);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit<T>(this IEnumerable<T> source, Action<T> action) where T : Entity
        {
            var database = AutoCAD.Database;
            // Runs the action on each entity through ForEachEntity on the current
            // AutoCAD.Database.
            database.ForEachEntity<T>(source, action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit<T>(this T source, Action<T> action) where T : Entity
        {
            // Wraps the single entity in a one-item list so it can reuse the collection overload.
            List<T> items = new List<T>();
            items.Add(source);
            items.Edit(action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Erase<T>(this IEnumerable<T> source) where T : Entity
        {
            // An empty sequence does nothing. Otherwise the first entity's Database is used to
            // erase the whole set.
            if (source.Count() > 0)
            {
                Database database = source.First().Database;
                database.EraseObjects<T>(source);
            }
        }

        #endregion

        #region DataTable Extension Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, MText title, bool load)
        {
            Table result;
            // Creates the table and fills it from the DataTable with the MText title; load is
            // passed through unchanged.
            Table table;
            (table = new Table()).FillFromDataTable(title, source, load);
            result = table;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, string title, bool load)
        {
            Table result;
            Table table;
            (table = new Table()).FillFromDataTable(title, source, load);
            result = table;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, string title)
        {
            return source.ToTable(title, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, bool load)
        {
            // The null is typed as string so the call resolves to the string-title overload; a
            // bare null literal would match both the MText and the string overloads.
            string title = null;
            return source.ToTable(title, load);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source)
        {
            string title = null;
            // A null string title with load = true, chosen the same way as above.
            return source.ToTable(title, true);
        }

        #endregion

        #region Vector Extension Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point ToPoint(this Vector source)
        {
            // Copies the X, Y and Z components, so the vector (3, 4, 0) becomes the point (3, 4,
            // 0).
            Point point = new Point(source.X, source.Y, source.Z);
            return point;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Leader ToLeader(this Vector source)
        {
            // The leader runs from the vector's tip to the origin: (3, 4, 0) gives the points (3,
            // 4, 0) and then (0, 0, 0).
            Leader leader = new Leader(new Point[] { source.ToPoint(), Point.Origin });
            return leader;
        }

        #endregion

        #region Point Extension Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBPoint ToDBPoint(this Point source)
        {
            // Wraps the point in a new DBPoint.
            DBPoint dBPoint = new DBPoint(source);
            return dBPoint;
        }

        #endregion

        #region Line Extension Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Overlap(this Line source, Line target, Tolerance tolerance)
        {
            // Converts both lines to native Line3d and asks AutoCAD for their overlapping part
            // within the tolerance. A non-null result means they overlap. Both temporary Line3d
            // objects are disposed before returning.
            Autodesk.AutoCAD.Geometry.Line3d line3D = (Autodesk.AutoCAD.Geometry.Line3d)source.ToLine3d();
            Autodesk.AutoCAD.Geometry.Line3d line3D2 = (Autodesk.AutoCAD.Geometry.Line3d)target.ToLine3d();
            Autodesk.AutoCAD.Geometry.LinearEntity3d linearEntity3D = line3D.Overlap(line3D2, tolerance.GetTolerance());
            bool result = linearEntity3D != null;
            line3D.Dispose();
            line3D2.Dispose();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Overlap(this Line source, Line target)
        {
            // Uses a Tolerance of (0, 0) for an exact overlap test.
            return source.Overlap(target, new Tolerance(0, 0));
        }

        #endregion
    }
}
