/*
 * Converts AutoCAD runtime objects into this program's wrapper types, and converts geometry
 * between AutoCAD structs and the wrapper Point and Vector. A static table maps each supported
 * AutoCAD database type to a wrapper type. ToDBObject and ToDBObjects first ask
 * AutoCAD.GetOldCreated for an existing wrapper, and they build a new one from the table only when
 * none is found. Documents are cached in AutoCAD.Documents. ToDatabase finds a database only
 * through a document that is already cached there.
 */
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Application
{
    internal static class AutoCADExtention
    {
        /// <summary>
        /// Keys are exact runtime types, because lookups use GetType(). A subclass of a listed
        /// AutoCAD type therefore finds no entry and is not converted.
        /// </summary>
        private static readonly Dictionary<Type, Type> Converts;

        /// <summary>
        /// Runs once, before the table is first used. Dictionary.Add throws on a repeated key, so
        /// each AutoCAD type can be listed only once.
        /// </summary>
        static AutoCADExtention()
        {
            Converts = new Dictionary<Type, Type>();
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Arc), typeof(Arc));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.BlockReference), typeof(Block));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Circle), typeof(Circle));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.DBPoint), typeof(DBPoint));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.AlignedDimension), typeof(AlignedDimension));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.RotatedDimension), typeof(RotatedDimension));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Ellipse), typeof(Ellipse));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Hatch), typeof(Hatch));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Leader), typeof(Leader));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.MLeader), typeof(MLeader));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Line), typeof(Line));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.MText), typeof(MText));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Polyline), typeof(Polyline));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Region), typeof(Region));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.DBText), typeof(Text));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.PolygonMesh), typeof(PolygonMesh));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Solid3d), typeof(Solid));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.LayerTable), typeof(Layers));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.LayerTableRecord), typeof(Layer));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.LinetypeTable), typeof(LineTypes));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.LinetypeTableRecord), typeof(LineType));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.TextStyleTable), typeof(TextStyles));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.TextStyleTableRecord), typeof(TextStyle));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.RegAppTable), typeof(RegApps));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.RegAppTableRecord), typeof(RegApp));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.BlockTable), typeof(BlockTable));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.BlockTableRecord), typeof(BlockRecord));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.DBDictionary), typeof(DBDictionary));
            Converts.Add(typeof(Autodesk.AutoCAD.DatabaseServices.Xrecord), typeof(Xrecord));
        }

        /// <summary>
        /// The match uses the runtime type, not T, so an Entity variable that holds a Line still
        /// gets the Line wrapper. An unlisted type returns null. The wrapper type needs a
        /// parameterless constructor for Activator.CreateInstance, and OnCreate then binds the new
        /// wrapper to its AutoCAD source.
        /// </summary>
        private static DBObject ToDBObjectCreate<T>(this T source) where T : Autodesk.AutoCAD.DatabaseServices.DBObject
        {
            DBObject dBObject = null;
            Type sourceType = source.GetType();
            if (Converts.Keys.Contains(sourceType))
            {
                Type createdType = Converts[sourceType];
                if (createdType != null)
                {
                    dBObject = Activator.CreateInstance(createdType) as DBObject;
                    dBObject.OnCreate(source);
                }
            }
            return dBObject;
        }

        /// <summary>
        /// Reusing a wrapper that GetOldCreated already knows keeps one wrapper per AutoCAD object,
        /// as far as that lookup tracks them. A new wrapper is created only on a miss.
        /// </summary>
        internal static DBObject ToDBObject<T>(this T source) where T : Autodesk.AutoCAD.DatabaseServices.DBObject
        {
            DBObject result = null;
            result = AutoCAD.GetOldCreated(source);
            if (result == null)
            {
                result = source.ToDBObjectCreate();
            }
            return result;
        }

        /// <summary>
        /// Works in two passes. Known wrappers are collected first, and the rest are created
        /// afterwards, so the output order can differ from the input: for input [a, b, c] where
        /// only b is known, the result is [wrapper b, new a, new c]. Unlisted types add null
        /// entries.
        /// </summary>
        internal static DBObject[] ToDBObjects<T>(this IEnumerable<T> source) where T : Autodesk.AutoCAD.DatabaseServices.DBObject
        {
            List<DBObject> dbObjects;
            List<T> Converted = source.ToList();
            dbObjects = new List<DBObject>();
            // The loop runs over a copy because Converted is changed inside it. Removing items
            // from a List while iterating the same List with foreach throws.
            foreach (var ac in Converted.ToArray())
            {
                DBObject dbObject = AutoCAD.GetOldCreated(ac);
                if (dbObject != null)
                {
                    dbObjects.Add(dbObject);
                    // Removing an object already resolved keeps it out of the creation pass, so no
                    // second wrapper is made for it.
                    Converted.Remove(ac);
                }
            }
            Converted.ToList().ForEach(ac => dbObjects.Add(ac.ToDBObjectCreate()));
            return dbObjects.ToArray();
        }

        /// <summary>
        /// Null entries are skipped rather than copied, so the result can be shorter than the
        /// input. For example, [x, null, y] yields two clones.
        /// </summary>
        internal static DBObject[] Clones(this DBObject[] dbObjects)
        {
            List<DBObject> result = new List<DBObject>();
            dbObjects.ToList().ForEach(dbObject =>
            {
                DBObject clone = dbObject?.Clone();
                if (dbObject != null) result.Add(clone);
            });
            return result.ToArray();
        }

        internal static Document ToDocument(this Autodesk.AutoCAD.ApplicationServices.Document source)
        {
            // Matches on the AutoCAD document reference. SingleOrDefault throws if two cached
            // wrappers point at the same document.
            Document Old = AutoCAD.Documents.SingleOrDefault(d => d.Refrence == source);
            if (Old == null)
            {
                Old = new Document(source);
                AutoCAD.Documents.Add(Old);
            }
            return Old;
        }

        internal static Database ToDatabase(this Autodesk.AutoCAD.DatabaseServices.Database source)
        {
            Document document = AutoCAD.Documents.SingleOrDefault(d => d.Refrence.Database == source);
            if (document != null)
                return document.Database;
            return null;
        }

        internal static Point[] ToPoints(this Autodesk.AutoCAD.Geometry.Point3dCollection source)
        {
            List<Point> results = new List<Point>();
            foreach (Autodesk.AutoCAD.Geometry.Point3d item in source)
            {
                Point point = item.ToPoint();
                results.Add(point);
            }
            return results.ToArray();
        }

        internal static Autodesk.AutoCAD.Geometry.Point3dCollection ToPoint3dCollection(this IEnumerable<Point> points)
        {
            List<Autodesk.AutoCAD.Geometry.Point3d> AutoCADPoint3ds = new List<Autodesk.AutoCAD.Geometry.Point3d>();
            // Takes each wrapper's underlying Point3d (Refrence) as it is, so the collection holds
            // the same coordinates as the wrappers.
            points.ToList().ForEach(point => AutoCADPoint3ds.Add(point.Refrence));
            Autodesk.AutoCAD.Geometry.Point3dCollection Point3dCollection = new Autodesk.AutoCAD.Geometry.Point3dCollection(AutoCADPoint3ds.ToArray());
            return Point3dCollection;
        }

        internal static Point ToPoint(this Autodesk.AutoCAD.Geometry.Point3d source)
        {
            Point point = new Point(source);
            return point;
        }

        /// <summary>
        /// The Z coordinate is dropped. A point (3, 4, 5) becomes the 2D point (3, 4).
        /// </summary>
        internal static Autodesk.AutoCAD.Geometry.Point2d ToPoint2d(this Point source)
        {
            Autodesk.AutoCAD.Geometry.Point2d point2d = new Autodesk.AutoCAD.Geometry.Point2d(source.X, source.Y);
            return point2d;
        }

        /// <summary>
        /// Copies the X, Y and Z components into a new wrapper. The result holds no reference back
        /// to the AutoCAD vector.
        /// </summary>
        internal static Vector ToVector(this Autodesk.AutoCAD.Geometry.Vector3d source)
        {
            Vector vector = new Vector(source.X, source.Y, source.Z);
            return vector;
        }
    }
}
