/*
 * Wraps a native AutoCAD database object so callers work with one wrapper that also holds an id
 * helper and an xdata helper, both built around the wrapper itself. The native object is replaced
 * through Refrence, and OpenForMode reopens it by its ObjectId in another mode. Document and
 * Database are looked up lazily from the native object's database through the document manager,
 * and the document is cached once found. Equality, hashing and Dispose all act on the native
 * reference, so Refrence must be set before any of them is used.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using System.Diagnostics;
using Autodesk.AutoCAD.Runtime;
using System.Runtime.CompilerServices;

namespace NorreLia.Application
{
    public abstract partial class DBObject
    {
        Autodesk.AutoCAD.DatabaseServices.DBObject Obj;
        readonly ObjectId objId;
        readonly XData xData;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        object Tg;
        Document doc;
        public DBObject()
        {
            // Runs before xData and objId are assigned, so anything this call does with the
            // wrapper still sees null Id and XData.
            RegisterObject(this);
            xData = new XData(this);
            objId = new ObjectId(this);
        }
        protected internal virtual Autodesk.AutoCAD.DatabaseServices.DBObject Refrence
        {
            get { return Obj; }
            // Disposes the previously held native object before storing the new one, so the
            // wrapper owns at most one native object through this setter.
            set
            {
                if (Obj != null)
                    Obj.Dispose();
                Obj = value;
            }
        }
        public ObjectId Id { get { return objId; } }
        public XData XData
        {
            get { return xData; }
        }
        public object Tag
        {
            get => Tg;
            set => Tg = value;
        }
        public Handle Handle
        {
            get { return objId.Handle; }
        }
        /// <summary>
        /// The mode enum is converted by ConvertEnum, and the reopened object is stored in the
        /// field directly rather than through Refrence, so the previous object is not disposed
        /// here. The two true arguments open erased objects and force-open objects on locked
        /// layers.
        /// </summary>
        internal void OpenForMode(Options2.OpenMode2 a)
        {
            Autodesk.AutoCAD.DatabaseServices.OpenMode oi = NorreLia.Data.Extension.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.OpenMode>(a);
            Autodesk.AutoCAD.DatabaseServices.ObjectId id = Obj.ObjectId;
            Obj = id.GetObject(oi, true, true);
        }
        public void UpgradeOpen()
        {
            Refrence.UpgradeOpen();
        }
        internal void Touch()
        {
        }
        internal DBObject CloneWrapper()
        {
            var Ats = Refrence.Clone() as Autodesk.AutoCAD.DatabaseServices.DBObject;
            return CadObjectExtensions.WrapperExtensions.GetOrCreateWrapper<Autodesk.AutoCAD.DatabaseServices.DBObject>(Ats);
        }
        Autodesk.AutoCAD.DatabaseServices.Database GetOwnerDatabase()
        {
            return Refrence.Database;
        }
        Autodesk.AutoCAD.ApplicationServices.Document GetOwnerDocument()
        {
            var db = GetOwnerDatabase();
            if (db != null)
            {
                var doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.GetDocument(db);
                return doc;
            }
            return null;
        }
        public Document Document
        {
            get
            {
                // The document is cached only once a match is found; while the native object has
                // no owning document this returns null and repeats the lookup on the next call.
                if (doc == null)
                {
                    if (GetOwnerDocument() != null)
                    {
                        doc = (Document)CadObjectExtensions.WrapperExtensions.FindMatchingDocument(GetOwnerDocument());
                    }
                }
                return doc;
            }
        }
        public Database Database
        {
            get { return (Database)(Document == null ? null : Document.Database); }
        }
        internal Database GetDatabaseOrDefault()
        {
            // Falls back to AutoCAD.Database when the object belongs to no known document.
            return (Database)(Database == null ? AutoCAD.Database : Database);
        }
        public void Dispose()
        {
            // The wrapper is removed from the shared object list before its native object is
            // disposed.
            AutoCAD.GetDbObjects().Remove(this);
            Refrence.Dispose();
        }
        internal virtual void SetNativeObject(Autodesk.AutoCAD.DatabaseServices.DBObject refrence)
        {
            Refrence = refrence;
        }
        public static bool operator !=(DBObject a, DBObject b)
        {
            return !(a == b);
        }
        public static bool operator ==(DBObject a, DBObject b)
        {
            // Casting to object avoids recursing into this operator. Both null gives true and
            // exactly one null gives false. Otherwise two wrappers are equal when they hold the
            // same native reference.
            if (null == (object)a || null == (object)b)
                if ((object)a == null)
                {
                    if ((object)b != null)
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            else
            {
                return a.Refrence == b.Refrence;
            }
        }
        public override int GetHashCode()
        {
            // Hashes the native reference so it matches the == rule. It throws if Refrence is
            // null.
            return Refrence.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // An obj that is not a DBObject compares as unequal.
            return this == (obj as DBObject);
        }
    }
}
