/*
 * Wraps one AutoCAD host database object. OnCreate or the Refrence setter attaches the host
 * object, and Open, UpgradeOpen and Clone act on it. Document and Database are resolved upward
 * from the host object's Database through the DocumentManager. Each instance builds its own XData
 * and ObjectId helpers around itself. Equality and hashing defer to the wrapped host reference,
 * and Dispose removes the wrapper from AutoCAD.DBObjects before disposing the host object.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using NorreLia.Data;
namespace NorreLia.Application
{
    public abstract class DBObject : System.IDisposable
    {
        /// <summary>
        /// Null until a host object is attached; Open, UpgradeOpen, Clone, Dispose and GetHashCode
        /// dereference it and throw while it is null.
        /// </summary>
        private Autodesk.AutoCAD.DatabaseServices.DBObject AutoCADDBObject;
        private readonly ObjectId _Id;
        private readonly XData _XData;
        private object _Tag;
        #region Constructor
        public DBObject()
        {
            // Both helpers are built before any host object is attached, so Refrence is still null
            // at this point.
            _XData = new XData(this);
            _Id = new ObjectId(this);
        }

        #endregion
        #region Properties
        /// <summary>
        /// The host type this wrapper stands for, as the table and record wrappers name it.
        /// </summary>
        protected internal System.Type RefrencesType { get; set; }
        protected internal virtual Autodesk.AutoCAD.DatabaseServices.DBObject Refrence
        {
            get { return AutoCADDBObject; }
            set
            {
                // The host object being replaced is disposed before the new one is stored, so the
                // wrapper releases what it held.
                if (AutoCADDBObject != null) ((DisposableWrapper)AutoCADDBObject).Dispose();
                AutoCADDBObject = value;
            }
        }
        public ObjectId Id { get { return _Id; } }


        public XData XData { get { return _XData; } }

        public object Tag { get => _Tag; set => _Tag = value; }

        public Handle Handle { get { return _Id.Handle; } }
        #endregion
        #region Methods

        internal void Open(OpenMode mode)
        {
            var autoCADMode = mode.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.OpenMode>();
            // Reopens through the host ObjectId with openErased and forceOpenOnLockedLayer both
            // true, so erased objects and objects on locked layers still open; the field is
            // written directly, so the setter's dispose of the earlier object does not run here.
            AutoCADDBObject = AutoCADDBObject.ObjectId.GetObject(autoCADMode, true, true);
        }
        public void UpgradeOpen()
        {
            Refrence.UpgradeOpen();
        }
        internal void Close()
        {
        }
        internal DBObject Clone()
        {
            // The host object is copied and the copy is passed to ToDBObject for wrapping, so the
            // result holds a different host object from this wrapper.
            var clone = (Refrence as RXObject).Clone() as Autodesk.AutoCAD.DatabaseServices.DBObject;
            return clone.ToDBObject<Autodesk.AutoCAD.DatabaseServices.DBObject>();
        }
        /// <summary>
        /// AutoCAD Database where DBObject Exist
        /// </summary>
        private Autodesk.AutoCAD.DatabaseServices.Database AutoCADDatabase { get { return Refrence.Database; } }
        /// <summary>
        /// AutoCAD Document where DBObject Exist
        /// </summary>
        private Autodesk.AutoCAD.ApplicationServices.Document AutoCADDocument
        {
            get
            {
                var db = AutoCADDatabase;
                if (db != null)
                {
                    var document = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.GetDocument(db);
                    return document;
                }
                return null;
            }
        }
        /// <summary>
        /// Document where DBObject Exist
        /// </summary>
        public Document Document
        {
            get
            {
                // The lookup result is cached after the first success; while no host document is
                // found it stays null and the lookup is retried on every read.
                if (_Document == null && AutoCADDocument != null)
                {
                    _Document = AutoCADDocument.ToDocument();
                }
                return _Document;
            }
        }
        /// <summary>
        /// Working Database where DBObject Exist
        /// </summary>
        public Database Database
        {
            get { return Document == null ? null : Document.Database; }

        }
        /// <summary>
        /// Working Database where DBObject Exist
        /// </summary>
        internal Database WorkingDatabase
        {
            // Falls back to AutoCAD.Database when the object belongs to no document.
            get { return Database == null ? AutoCAD.Database : Database; }
        }
        public void Dispose()
        {
            // The wrapper leaves the AutoCAD.DBObjects registry before its host object is
            // disposed.
            AutoCAD.DBObjects.Remove(this);
            Refrence.Dispose();
        }
        private Document _Document;
        internal virtual void OnCreate(Autodesk.AutoCAD.DatabaseServices.DBObject refrence)
        {
            Refrence = refrence;
        }
        #endregion
        #region Operator
        public static bool operator !=(DBObject a, DBObject b)
        {
            return !(a == b);
        }
        public static bool operator ==(DBObject a, DBObject b)
        {
            var result = false;
            // Two nulls are equal and a single null is unequal; otherwise the wrapped host
            // references decide, so separate wrappers holding the same host object compare equal.
            if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) result = true;
            else if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) result = false;
            else result = (a.Refrence == b.Refrence);
            return result;
        }
        #endregion
        #region Methods
        public override int GetHashCode()
        {
            // Hashes the host object so the hash agrees with == and Equals.
            return Refrence.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // A safe cast is used here, so passing anything other than a DBObject returns false.
            DBObject other = obj as DBObject;
            return this == other;
        }
        #endregion
    }
}
