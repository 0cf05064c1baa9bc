/*
 * Extension methods that convert raw AutoCAD objects into the library's XObject wrappers and back,
 * and that put shortcuts on those wrappers. Each method in the Database region has an overload
 * without a Document, which passes AutoCAD.Document to the overload that takes one, and the work
 * then goes through that Document's Database. The single-item Draw and ToDbObject forms wrap their
 * item in a one-element collection and call the batch form. Entity moves, mirrors, rotations and
 * plane changes each build a Matrix and hand its AutoCAD Matrix3d to the wrapped entity's
 * TransformBy.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using LanraRix.Data;
using Lanrarix.Geometry.Global;

namespace Lanrarix.Application.Global
{
    public static class Extention
    {
        /// <summary>
        /// XObject.CreateFrom wraps each item, the wrapper is cast to T with as, and the results
        /// are gathered into a Set.
        /// </summary>
        internal static Set<T> ToXObject<T>(this IEnumerable<object> source) where T : XObject
        {
            Set<T> result = new();
            foreach (object item in source)
            {
                XObject xobject = XObject.CreateFrom(item);
                T value = xobject as T;
                result.Add(value);
            }
            return result;
        }
        internal static T ToXObject<T>(this object source) where T : XObject
        {
            // Reuses the collection form through a one-element array and returns its first result.
            T result = new object[] { source }.ToXObject<T>().First();
            return result;
        }
        internal static ObjectId ToObjectId(this Autodesk.AutoCAD.DatabaseServices.ObjectId source)
        {
            ObjectId result = source.ToXObject<ObjectId>();
            return result;
        }
        internal static T CreateXObject<T>(this object source) where T : XObject
        {
            T result = CreateXObject(source, typeof(T)) as T;
            return result;
        }
        /// <summary>
        /// Activator.CreateInstance with nonPublic set to true can reach non-public parameterless
        /// constructors, such as the private one on the Editor wrapper; the raw object is then
        /// stored in Refrence. Unlike ToXObject, this path uses the wrapper type the caller names.
        /// </summary>
        private static XObject CreateXObject(this object source, System.Type type)
        {
            XObject result = System.Activator.CreateInstance(type, true) as XObject;
            result.Refrence = source;
            return result;
        }
        /// <summary>
        /// Passes the items through ToSet, then unwraps each wrapper's Refrence into a new AutoCAD
        /// collection; the ObjectId overload below works the same way.
        /// </summary>
        internal static DBObjectCollection ToCollection(this IEnumerable<DBObject> source)
        {
            DBObjectCollection result = new DBObjectCollection();
            source.ToSet().ForEach(e => result.Add(e.Refrence));
            return result;
        }
        internal static ObjectIdCollection ToCollection(this IEnumerable<ObjectId> source)
        {
            ObjectIdCollection result = new();
            source.ToSet().ForEach(e => result.Add(e.Refrence));
            return result;
        }
        #region Database
        public static void Draw<T>(this IEnumerable<T> source, Document document) where T : Entity
        {
            Database db = document.Database;
            db.Draw(source.Cast<Entity>());
        }
        public static void Draw(this Entity source, Document document)
        {
            new Entity[] { source }.Draw(document);
        }
        public static void Draw<T>(this IEnumerable<T> source) where T : Entity
        {
            Document document = AutoCAD.Document;
            source.Draw(document);
        }
        public static void Draw(this Entity source)
        {
            new Entity[] { source }.Draw();
        }
        public static ObjectId Append(this SymbolTableRecord record, Document document)
        {
            Database db = document.Database;
            ObjectId result = db.Append(record);
            return result;
        }
        public static ObjectId Append(this SymbolTableRecord record)
        {
            Document document = AutoCAD.Document;
            ObjectId result = record.Append(document);
            return result;
        }
        public static void Save(this Application.Dictionary source, Document document)
        {
            // The lock from document.Lock() is held until the whole dictionary has been written;
            // Load and Exists take no lock.
            using (document.Lock())
            {
                Database db = document.Database;
                Dictionary<string, XRecord> dictionary = new Dictionary<string, XRecord>();
                foreach (var item in source)
                {
                    // Each value becomes an XRecord holding a one-element array, the layout Load
                    // reads back by taking element 0. Example: the entry ("Width", 2.5) is stored
                    // under key Width with data [2.5].
                    dictionary.Add(item.Key, new XRecord(new object[] { item.Value }));
                }
                // The data is written under the dictionary's Name, the same name Load and Exists
                // look up.
                db.Append(source.Name, dictionary);
            }
        }
        public static void Save(this Application.Dictionary source)
        {
            Document document = AutoCAD.Document;
            source.Save(document);
        }
        public static void Load(this Application.Dictionary source, Document document)
        {
            Database db = document.Database;
            Dictionary<string, XRecord> dictionary = db.GetNamedObjectsDictionary(source.Name);
            foreach (var item in dictionary)
            {
                // Reads only the first item of each record's data, which matches Save's one-value
                // records, and converts it with ToObject. Entries are added to whatever source
                // already holds.
                object value = item.Value.Data.ToArray().ElementAt(0).ToObject();
                source.Add(item.Key, value);
            }
        }
        public static void Load(this Application.Dictionary source)
        {
            Document document = AutoCAD.Document;
            source.Load(document);
        }
        public static bool Exists(this Application.Dictionary source, Document document)
        {
            Database db = document.Database;
            bool result = db.ContainsNamedObjectsDictionary(source.Name);
            return result;
        }
        public static bool Exists(this Application.Dictionary source)
        {
            Document document = AutoCAD.Document;
            bool result = source.Exists(document);
            return result;
        }
        public static Set<DBObject> ToDbObject(this IEnumerable<Handle> source, Document document)
        {
            Database db = document.Database;
            Set<DBObject> result = db.ToDbObject(source);
            return result;
        }
        public static Set<DBObject> ToDbObject(this IEnumerable<Handle> source)
        {
            Document document = AutoCAD.Document;
            Set<DBObject> result = source.ToDbObject(document);
            return result;
        }
        public static DBObject ToDbObject(this Handle source, Document document)
        {
            // The handle goes through the batch lookup inside a one-element Set, and the first
            // result is returned; the ObjectId form below does the same.
            Set<Handle> buffer = new();
            buffer.Add(source);
            DBObject result = buffer.ToDbObject(document).First();
            return result;
        }
        public static DBObject ToDbObject(this Handle source)
        {
            Document document = AutoCAD.Document;
            DBObject result = source.ToDbObject(document);
            return result;
        }
        public static Set<DBObject> ToDbObject(this IEnumerable<ObjectId> source, Document document)
        {
            Database db = document.Database;
            Set<DBObject> result = db.ToDbObject(source);
            return result;
        }
        public static Set<DBObject> ToDbObject(this IEnumerable<ObjectId> source)
        {
            Document document = AutoCAD.Document;
            Set<DBObject> result = source.ToDbObject(document);
            return result;
        }
        public static DBObject ToDbObject(this ObjectId source, Document document)
        {
            Set<ObjectId> buffer = new();
            buffer.Add(source);
            DBObject result = buffer.ToDbObject(document).First();
            return result;
        }
        public static DBObject ToDbObject(this ObjectId source)
        {
            Document document = AutoCAD.Document;
            DBObject result = source.ToDbObject(document);
            return result;
        }
        #endregion
        #region Entity
        public static void TransformBy(this Entity source, Matrix transform)
        {
            Autodesk.AutoCAD.Geometry.Matrix3d mat = transform.Refrence;
            source.Refrence.TransformBy(mat);
        }
        public static void Move(this Entity source, Vector vector)
        {
            Matrix transform = Matrix.Displacement(vector);
            source.TransformBy(transform);
        }
        public static void Move(this Entity source, double x, double y, double z)
        {
            // Example: Move(1, 2, 0) builds Vector(1, 2, 0), Move(vector) turns it into
            // Matrix.Displacement of that vector, and TransformBy applies the result.
            Vector vector = new(x, y, z);
            source.Move(vector);
        }
        public static void Move<T>(this IEnumerable<T> source, Vector vector) where T : Entity
        {
            // ToList materialises the source first, so a lazy sequence is enumerated once before
            // any entity is moved.
            source.ToList().ForEach(e => e.Move(vector));
        }
        public static void Mirror(this Entity source, Point point)
        {
            Matrix transform = Matrix.Mirroring(point);
            source.TransformBy(transform);
        }
        public static void Mirror<T>(this IEnumerable<T> source, Point point) where T : Entity
        {
            source.ToList().ForEach(e => e.Mirror(point));
        }
        public static void Rotate(this Entity source, double angle, Vector axis, Point center)
        {
            Matrix transform = Matrix.Rotation(angle, axis, center);
            source.TransformBy(transform);
        }
        public static void Rotate(this Entity source, double angle, Vector axis)
        {
            // Without a center, the rotation is about Point.Origin.
            source.Rotate(angle, axis, Point.Origin);
        }
        public static void WorldToPlane(this Entity source, Plane plane)
        {
            Matrix transform = Matrix.WorldToPlane(plane);
            source.TransformBy(transform);
        }
        public static void PlaneToWorld(this Entity source, Plane plane)
        {
            Matrix transform = Matrix.PlaneToWorld(plane);
            source.TransformBy(transform);
        }
        #endregion
    }
}
