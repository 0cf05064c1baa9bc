/*
 * Converts native AutoCAD objects, documents, databases and geometry into the NorreLia application
 * wrappers and back. To convert a native object, the code first asks AutoCAD.ResolveDbObject for
 * an existing wrapper. Only when that returns null does it build a new wrapper from the type table
 * and attach the native object to it. A document is looked up by its native document, and on a
 * miss a new one is created and added through AutoCAD.GetDocuments. A database is found only
 * through a document that is already registered. The remaining helpers copy points, point
 * collections and vectors between the two geometry models.
 */
using NorreLia.Application;
using System.Collections.Generic;
using System.Linq;
using AcAp = Autodesk.AutoCAD.ApplicationServices;
using AcDb = Autodesk.AutoCAD.DatabaseServices;

namespace CadObjectExtensions
{
    internal static class WrapperExtensions
    {
        /// <summary>
        /// Maps an exact native runtime type to the wrapper type to instantiate. Lookups use
        /// GetType(), so a derived native type that is not listed itself, such as another dimension
        /// kind, gets no wrapper.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<System.Type, System.Type> subAcDbTypeToDBObjectType = new System.Collections.Generic.Dictionary<System.Type, System.Type>()
        {
            { typeof(Autodesk.AutoCAD.DatabaseServices.Arc), typeof(NorreLia.Application.DBObject.objDBObjectedCircle.Arc.Arc) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.Circle), typeof(NorreLia.Application.DBObject.objDBObjectedCircle.Circle.Circle) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.Ellipse), typeof(NorreLia.Application.DBObject.objDBObjectedCircle.Ellipse.Ellipse) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.DBText), typeof(NorreLia.Application.DBObject.objDBObjectedText.Text.Text) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.BlockReference), typeof(NorreLia.Application.DBObject.objDBObjectedBlock.Block.Block) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.Hatch), typeof(NorreLia.Application.DBObject.objDBObjectedHatch.Hatch.Hatch) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.Line), typeof(NorreLia.Application.DBObject.objDBObjectedLine.Line.Line) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.MText), typeof(NorreLia.Application.DBObject.objDBObjectedMText.MText.MText) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.DBPoint), typeof(NorreLia.Application.DBObject.objDBObjectedPoint.Point.Point) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.PolyFaceMesh), typeof(NorreLia.Application.DBObject.objDBObjectedPolyFaceMesh.PolyFaceMesh.PolyFaceMesh) },
            { typeof(Autodesk.AutoCAD.DatabaseServices.Polyline), typeof(NorreLia.Application.DBObject.objDBObjectedPolyline.Polyline.Polyline) },

            { typeof(Autodesk.AutoCAD.DatabaseServices.RotatedDimension), typeof(NorreLia.Application.DBObject.objDBObjectedDimension.RotatedDimension.RotatedDimension) },
        };

        /// <summary>
        /// Create a sub-class object like a Polyline, Line, DimLinear etc...
        /// </summary>
        private static DBObject CreateSubObject<T>(this T subAcDBObject) where T : AcDb.DBObject
        {
            DBObject dbObject = null;
            var type = subAcDBObject.GetType();

            // An unlisted type leaves dbObject null, so callers receive null rather than an
            // exception.
            if (subAcDbTypeToDBObjectType.Keys.Contains(type))
            {
                var targetType = subAcDbTypeToDBObjectType[type];

                if (targetType != null)
                {
                    // The wrapper type needs a public parameterless constructor for
                    // Activator.CreateInstance. The native object is attached only afterwards,
                    // through SetNativeObject.
                    dbObject = System.Activator.CreateInstance(targetType) as DBObject;
                    dbObject.SetNativeObject(subAcDBObject);
                }
            }

            return dbObject;
        }

        /// <summary>
        /// Convert (AcDb.DBObject) to (DBObject), reusing an existing wrapper when there is one.
        /// </summary>
        internal static DBObject GetOrCreateWrapper<T>(this T dbObject) where T : AcDb.DBObject
        {
            DBObject result = null;

            result = AutoCAD.ResolveDbObject(dbObject);

            // A fresh wrapper is built only when no existing one resolves. It is not registered
            // here, and it is null for unmapped types.
            if (result == null) result = dbObject.CreateSubObject();

            return result;
        }

        /// <summary>
        /// Convert (AcDb.DBObject)[] to (DBObject)[]
        /// </summary>
        internal static DBObject[] ToDBObjects<T>(this IEnumerable<T> dbObjs) where T : AcDb.DBObject
        {
            // This working list ends up holding only the objects that have no existing wrapper.
            // The loop iterates over a separate array snapshot, so removing from this list inside
            // the loop is allowed.
            var dbObjIsCreatedByCode = dbObjs.ToList();

            var appDBObjs = new List<DBObject>();

            var dbObjs_array = dbObjIsCreatedByCode.ToArray();
            foreach (var acDbObj in dbObjs_array)
            {
                var appDBObj = AutoCAD.ResolveDbObject(acDbObj);
                // Remove drops only the first equal entry, so with duplicated inputs each resolved
                // occurrence removes one copy.
                if (appDBObj != null) { appDBObjs.Add(appDBObj); dbObjIsCreatedByCode.Remove(acDbObj); }
            }
            // New wrappers are appended after all the resolved ones, so the output order differs
            // from the input when the two kinds are mixed. For example, inputs [A unresolved, B
            // resolved] yield [B's wrapper, A's wrapper]. Unmapped types add null entries.
            dbObjIsCreatedByCode.ToList().ForEach(e => appDBObjs.Add(e.CreateSubObject()));

            return appDBObjs.ToArray();
        }

        internal static DBObject[] ToDbObjectArray(this object a)
        {
            // The argument is cast to IEnumerable<DBObject>, so any other type throws
            // InvalidCastException.
            var result = new List<DBObject>();
            ((IEnumerable<DBObject>)a).ToList().ForEach(dbObject =>
            {
                var dbObj = dbObject.mfylGogrnS();
                if (dbObject != null) result.Add(dbObj);

            });
            return result.ToArray();
        }

        internal static Document FindMatchingDocument(this object a)
        {
            var source = (AcAp.Document)a;
            // SingleOrDefault throws if more than one wrapper holds the same native document, so
            // at most one wrapper per document is expected.
            var document = AutoCAD.GetDocuments().SingleOrDefault(d => d.nativeDocument == source);
            if (document == null)
            {
                // On a miss, the new wrapper is added through GetDocuments().Add, so later lookups
                // over that collection find it instead of creating another.
                document = new Document(source);
                AutoCAD.GetDocuments().Add(document);
            }
            return document;
        }

        internal static Database FindMatchingDatabase(this object a)
        {
            var source = (AcDb.Database)a;
            // Resolves only databases that belong to a registered document. It creates nothing and
            // returns null otherwise.
            var docActive = AutoCAD.GetDocuments().SingleOrDefault(d => d.nativeDocument.Database == source);
            return docActive == null ? null : docActive.Database;
        }

        internal static Point[] ToPointArray(this object acGePoint3dCollection)
        {
            var appGePoint3ds = new List<Point>();
            // The argument must be a Point3dCollection; each element is converted through ToPoint
            // in collection order.
            foreach (Autodesk.AutoCAD.Geometry.Point3d item in (Autodesk.AutoCAD.Geometry.Point3dCollection)acGePoint3dCollection)
            {
                var acGePoint3d = (Autodesk.AutoCAD.Geometry.Point3d)item;
                appGePoint3ds.Add(acGePoint3d.ToPoint());
            }
            return appGePoint3ds.ToArray();
        }

        internal static Autodesk.AutoCAD.Geometry.Point3dCollection ToPoint3dCollection(this IEnumerable<Point> points)
        {
            var AutoCADPoint3ds = new List<Autodesk.AutoCAD.Geometry.Point3d>();
            // Points are converted in input order and then handed to the Point3dCollection
            // constructor as a single array.
            points.ToList().ForEach(point => AutoCADPoint3ds.Add(point.GetNativePoint()));
            var acPoint3dCollection = new Autodesk.AutoCAD.Geometry.Point3dCollection(AutoCADPoint3ds.ToArray());
            return acPoint3dCollection;
        }

        internal static Point ToPoint(this Autodesk.AutoCAD.Geometry.Point3d a)
        {
            var b = new Point(a);
            return b;
        }

        internal static Autodesk.AutoCAD.Geometry.Point2d ToPoint2d(this Point a)
        {
            // Z is dropped: the point (1, 2, 5) becomes the 2D point (1, 2).
            var b = new Autodesk.AutoCAD.Geometry.Point2d(a.X, a.Y);
            return b;
        }

        internal static Vector ToVector(this Autodesk.AutoCAD.Geometry.Vector3d a)
        {
            var b = new Vector(a.X, a.Y, a.Z);
            return b;
        }
    }
}
