/*
 * Extension methods over the wrapper geometry types that hand work to the underlying AutoCAD
 * objects reached through each wrapper's Refrence. The transform helpers (Move, Mirror, Scale,
 * Rotate) build one Matrix and apply it in place through the private TransformBy, with shorter
 * overloads filling in defaults before delegating. Trim and Offset normalise direction or sign
 * before calling into AutoCAD geometry and then rewrap the results. Draw, Edit and Erase forward
 * whole collections to a Database, and the ToTable, ToPoint and Overlap helpers convert between
 * wrapper, data and AutoCAD types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;
using DataTable = System.Data.DataTable;
using Exception = System.Exception;

namespace NorreLia.Application
{
    public static class Extension
    {
        /// <summary>
        /// Copies the wrapped object only when source has none yet, so an existing Refrence is
        /// never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRefrence(this DBObject source, DBObject newObject)
        {
            if (source.Refrence != null) return;
            source.Refrence = newObject.Refrence;
        }

        /// <summary>
        /// Materialises source once, then transforms each entity's AutoCAD object in place with the
        /// same matrix, so the wrappers themselves are changed rather than copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void TransformBy<T>(this IEnumerable<T> source, Matrix transform) where T : Entity
        {
            var autoCADMatrix3d = transform.Refrence;
            var entities = source.ToList();
            entities.ForEach(entity => entity.Refrence.TransformBy(autoCADMatrix3d));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move<T>(this IEnumerable<T> source, Vector movement) where T : Entity
        {
            var transform = Matrix.Displacement(movement);
            source.TransformBy(transform);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move<T>(this IEnumerable<T> source, double x, double y, double z) where T : Entity
        {
            var movement = new Vector(x, y, z);
            source.Move(movement);
        }
        /// <summary>
        /// Planar shortcut: the call chain is (x, y) to (x, y, 0) to a Vector to a displacement
        /// matrix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Move<T>(this IEnumerable<T> source, double x, double y) where T : Entity
        {
            source.Move(x, y, 0);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Mirror<T>(this IEnumerable<T> source, Line line) where T : Entity
        {
            var transform = Matrix.Mirroring(line);
            source.TransformBy(transform);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Mirror<T>(this IEnumerable<T> source, Point point) where T : Entity
        {
            var transform = Matrix.Mirroring(point);
            source.TransformBy(transform);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Scale<T>(this IEnumerable<T> source, double factor, Point center) where T : Entity
        {
            var transform = Matrix.Scaling(factor, center);
            source.TransformBy(transform);
        }

        /// <summary>
        /// Scales about Point.Origin, so points away from the origin also move; for example factor
        /// 2 takes (1, 0, 0) to (2, 0, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Scale<T>(this IEnumerable<T> source, double factor) where T : Entity
        {
            source.Scale(factor, Point.Origin);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle, Point center, Vector axis) where T : Entity
        {
            var transform = Matrix.Rotation(angle, center, axis);
            source.TransformBy(transform);
        }
        /// <summary>
        /// Uses Vector.ZAxis as the axis, which gives a rotation in the XY plane about center.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle, Point center) where T : Entity
        {
            source.Rotate(angle, center, Vector.ZAxis);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle, Vector axis) where T : Entity
        {
            source.Rotate(angle, Point.Origin, axis);
        }
        /// <summary>
        /// Fills in both defaults: the origin as center and the Z axis as axis.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Rotate<T>(this IEnumerable<T> source, double angle) where T : Entity
        {
            source.Rotate(angle, Point.Origin);
        }

        /// <summary>
        /// The result of copy() is cast back to T, so an unexpected runtime type surfaces as an
        /// InvalidCastException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Copy<T>(this T source) where T : Entity
        {
            var entity = source.copy();
            return (T)entity;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T CopyAs<T>(this T source) where T : Entity
        {
            var entity = source.copyAs<T>();
            return (T)entity;
        }
        /// <summary>
        /// Builds a new collection of per-entity copies and leaves source and its entities
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Entities Copy(this Entities source)
        {
            var collection = new Entities();
            foreach (var entity in source) collection.Add(entity.copy());
            return collection;
        }

        /// <summary>
        /// Enumerates source once and adds every element to a new Entities collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Entities ToEntities<T>(this IEnumerable<T> source) where T : Entity
        {
            var result = new Entities();
            var entities = source.ToList().Cast<Entity>();
            result.AddRange(entities);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Plane GetPlane(this Entity entity)
        {
            var result = entity.Refrence.GetPlane();
            return new Plane(result);
        }
        /// <summary>
        /// Non-curve entities in source are dropped. The cutting curve and each base curve are set
        /// to positive polarity before splitting, so the side tests run on a consistent direction.
        /// The cutting curve's direction is restored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve[] Trim<T>(this IEnumerable<T> source, Curve curve, Side side, NorreLia.Mathematics.Epsilon epsilon) where T : Entity
        {
            var curves = source.OfType<Curve>().ToList();
            var result = new List<Curve>();
            var isInvert = false;
            if (curve.Polar != Polar.Positive)
            {
                isInvert = true;
                curve.Inverse();
            }
            // Each base curve is split by the cutting curve. A piece is kept only if its midpoint,
            // start point and end point are each on the requested side or on the curve. A piece
            // whose midpoint is on side but whose end lies on the other side is discarded.
            curves.ForEach(baseCurve =>
            {
                var isInvertSplitLine = false;
                if (baseCurve.Polar != Polar.Positive)
                {
                    baseCurve.Inverse();
                    isInvertSplitLine = true;
                }
                var splitCurves = baseCurve.Split(curve).ToList().Where(splitCurve =>
                {
                    var midPointside = curve.GetSide(splitCurve.MidPoint);
                    if (midPointside != side && midPointside != Side.On) return false;
                    var startPointside = curve.GetSide(splitCurve.StartPoint);
                    if (startPointside != side && startPointside != Side.On) return false;
                    var endPointside = curve.GetSide(splitCurve.EndPoint);
                    if (endPointside != side && endPointside != Side.On) return false;
                    return true;
                }).ToList();
                // Kept pieces are inverted back when their base curve was inverted, so they run in
                // the base curve's original direction.
                if (isInvertSplitLine) splitCurves.Inverse();
                result.AddRange(splitCurves);
            });
            if (isInvert) curve.Inverse();
            return result.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Curve[] Trim<T>(this IEnumerable<T> source, Curve curve, Side side) where T : Entity
        {
            // Uses Epsilon.Minimum as the tolerance.
            return source.Trim(curve, side, NorreLia.Mathematics.Epsilon.Minimum);
        }
        /// <summary>
        /// Inverts every curve in place. The list is built first, so source is enumerated only
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Inverse<T>(this IEnumerable<T> source) where T : Curve
        {
            source.ToList().ForEach(curve => curve.Inverse());
        }
        /// <summary>
        /// Takes only the first curve that AutoCAD's GetOffsetCurves returns and wraps it. If the
        /// result is empty or its first item is not a Curve, default(T) is returned, which is null
        /// for reference types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static T PureOffset<T>(this T source, double distance) where T : Curve
        {
            T value = default;
            var values = source.Refrence.GetOffsetCurves(distance).Cast<Autodesk.AutoCAD.DatabaseServices.DBObject>().ToArray();
            if (values.Length != 0 && values[0] as Autodesk.AutoCAD.DatabaseServices.Curve != null)
            {
                var refrence = values[0] as Autodesk.AutoCAD.DatabaseServices.Curve;
                var curve = refrence.ToDBObject();
                value = (T)curve;
            }
            return value;
        }
        /// <summary>
        /// Negates the distance for Line before the offset, so Offset(line, 5) asks AutoCAD for -5
        /// while other curves get +5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Offset<T>(this T source, double distance) where T : Curve
        {
            if (source as Line != null) distance = -distance;
            return source.PureOffset(distance);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw<T>(this IEnumerable<T> source, Database database) where T : Entity
        {
            database.Draw(source);
        }

        /// <summary>
        /// Draws into the current AutoCAD.Database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Draw<T>(this IEnumerable<T> source) where T : Entity
        {
            source.Draw(AutoCAD.Database);
        }

        /// <summary>
        /// Edits through the current AutoCAD.Database, whichever database the entities belong to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit<T>(this IEnumerable<T> source, Action<T> action) where T : Entity
        {
            var database = AutoCAD.Database; database.Edit(source, action);
        }


        /// <summary>
        /// Wraps the single entity in a one-item list so it goes through the collection overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Edit<T>(this T source, Action<T> action) where T : Entity
        {
            var entities = new List<T>();
            entities.Add(source);
            entities.Edit(action);
        }
        /// <summary>
        /// Nothing happens for an empty source. Otherwise the first entity's Database erases the
        /// whole collection. Count() and First() each enumerate source, so a lazy sequence is
        /// evaluated more than once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Erase<T>(this IEnumerable<T> source) where T : Entity
        {
            if (source.Count() > 0)
            {
                var database = source.First().Database;
                database.Erase(source);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, MText title, bool load)
        {
            var result = new Table();
            result.Fill(title, source, load);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, string title, bool load)
        {
            var result = new Table();
            result.Fill(title, source, load);
            return result;
        }
        /// <summary>
        /// Loads by default, with load set to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, string title)
        {
            return source.ToTable(title, true);
        }
        /// <summary>
        /// The null is typed as string so the call binds to the string overload; a bare null would
        /// be ambiguous with the MText overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source, bool load)
        {
            string title = null;
            return source.ToTable(title, load);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Table ToTable(this DataTable source)
        {
            string title = null;
            return source.ToTable(title, true);
        }
        /// <summary>
        /// Copies the X, Y and Z components, treating the vector as a position from the origin.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point ToPoint(this Vector source)
        {
            var result = new Point(source.X, source.Y, source.Z);
            return result;
        }
        /// <summary>
        /// Passes the vector's tip point and Point.Origin, in that order, to the Leader
        /// constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Leader ToLeader(this Vector source)
        {
            var leader = new Leader(source.ToPoint(), Point.Origin);
            return leader;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBPoint ToDBPoint(this Point source)
        {
            var result = new DBPoint(source);
            return result;
        }
        /// <summary>
        /// Builds temporary Line3d copies of both lines and reports overlap when AutoCAD's Overlap
        /// returns a non-null result. Both temporaries are disposed before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Overlap(this Line source, Line target, Tolerance tolerance)
        {
            var sl = source.ToLine3d();
            var tl = target.ToLine3d();
            var entity = sl.Overlap(tl, tolerance.Refrence);
            var result = entity != null;
            sl.Dispose();
            tl.Dispose();
            return result;
        }
        /// <summary>
        /// Uses a Tolerance built from two zeros.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Overlap(this Line source, Line target)
        {
            return source.Overlap(target, new Tolerance(0, 0));
        }

    }

}
