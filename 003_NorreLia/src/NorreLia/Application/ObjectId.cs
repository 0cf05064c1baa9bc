/*
 * Wraps a drawing object so it can be compared, hashed and ordered by its AutoCAD object id. Every
 * comparison reads Refrence, which walks DBObject.Refrence.ObjectId, so the wrapped DBObject must
 * be set. The constructor stores that object before creating a Handle from this wrapper.
 */
using System;
using System.Diagnostics;
using System.Numerics;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    public class ObjectId : IComparable<ObjectId>
    {
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DBObject _DBObject;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Handle _Handle;
        #endregion

        #region Constructors
        /// <summary>
        /// DBObject is assigned before the Handle is built, so the wrapper passed to it already
        /// carries its object.
        /// </summary>
        internal ObjectId(DBObject dbObject)
        {
            DBObject = dbObject;
            Handle = new Handle(this);
        }
        #endregion

        #region Operator
        /// <summary>
        /// The ordering operators read Refrence on both sides, so a null operand throws instead of
        /// comparing.
        /// </summary>
        public static bool operator !=(ObjectId a, ObjectId b) { return !(a == b); }
        public static bool operator <(ObjectId value1, ObjectId value2) { return value1.Refrence < value2.Refrence; }
        /// <summary>
        /// == returns true for two nulls and false for one null. Otherwise it compares the
        /// underlying AutoCAD ids, so two wrappers of the same object are equal.
        /// </summary>
        public static bool operator ==(ObjectId a, ObjectId b){ if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b); return a.Refrence == b.Refrence; }
        public static bool operator >(ObjectId value1, ObjectId value2) { return value1.Refrence > value2.Refrence; }
        #endregion

        #region GetHashCode
        /// <summary>
        /// Hashing on the same id that Equals compares keeps equal wrappers in the same hash
        /// bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return Refrence.GetHashCode();
        }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            // Equals accepts this wrapper or an AutoCAD ObjectId; any other type throws an
            // invalid cast.
            if (obj is ObjectId other) return Refrence.Equals(other.Refrence);
            Autodesk.AutoCAD.DatabaseServices.ObjectId objectId = (Autodesk.AutoCAD.DatabaseServices.ObjectId)obj;
            return Refrence.Equals(objectId);
        }

        #endregion

        #region Properties
        internal Autodesk.AutoCAD.DatabaseServices.ObjectId Refrence
        {
            get
            {
                return DBObject.Refrence.ObjectId;
            }
        }
        public DBObject DBObject { get => _DBObject; private set => _DBObject = value; }
        public Handle Handle { get => _Handle; private set => _Handle = value; }
        public bool IsNull
        {
            get
            {
                return Refrence.IsNull;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Order follows the AutoCAD id comparison; a null other throws when its Refrence is read.
        /// </summary>
        public int CompareTo(ObjectId other)
        {
            return Refrence.CompareTo(other.Refrence);
        }
        #endregion
    }
}
