/*
 * Wraps a DBObject so that code outside the AutoCAD types can identify and compare it. The
 * identity is never stored here. IsNull, equality, ordering and hashing all go through
 * GetNativeId, which reads the native ObjectId from the wrapped object's Refrence on each call. As
 * a result, two wrappers of the same object compare equal.
 */
using System;
using System.Diagnostics;
using Autodesk.AutoCAD.DatabaseServices;
using AutoCAD = Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.Remoting.Messaging;
namespace NorreLia.Application
{
    public class ObjectId : IComparable<ObjectId>
    {
        #region " Private Properties "

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DBObject _DBObject;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Handle _Handle;

        #endregion

        #region " Public Properties "

        public DBObject DBObject
        {
            get { return this._DBObject; }
            private set { this._DBObject = value; }
        }

        public Handle Handle
        {
            get { return this._Handle; }
            private set { this._Handle = value; }
        }

        #endregion
        #region " Constructors "

        internal ObjectId(DBObject dbObject)
        {
            this.DBObject = dbObject;
            // Set after DBObject, so the wrapper passed to the Handle constructor already holds
            // its object.
            this.Handle = new Handle(this);
        }

        #endregion

        public bool IsNull
        {
            get { return this.GetNativeId().IsNull; }
        }

        /// <summary>
        /// Nothing is cached: the id reflects whatever the wrapped object's Refrence holds at the
        /// moment of the call.
        /// </summary>
        internal AutoCAD.ObjectId GetNativeId()
        {
            return this.DBObject.Refrence.ObjectId;
        }

        #region Overrides

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return a.GetNativeId() != b.GetNativeId();
        }

        public static bool operator <(ObjectId value1, ObjectId value2)
        {
            return value1.GetNativeId() < value2.GetNativeId();
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            return a.GetNativeId() == b.GetNativeId();
        }

        public static bool operator >(ObjectId value1, ObjectId value2)
        {
            return value1.GetNativeId() > value2.GetNativeId();
        }

        /// <summary>
        /// Hashing the native id keeps GetHashCode in step with Equals, so wrappers of one object
        /// fall into the same dictionary bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return this.GetNativeId().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // A boxed native AutoCAD ObjectId is accepted as well and compared directly, so
            // wrapper.Equals(nativeId) is true when both name the same object.
            AutoCAD.ObjectId a = obj is ObjectId ? ((ObjectId)obj).GetNativeId() : (AutoCAD.ObjectId)obj;
            AutoCAD.ObjectId b = this.GetNativeId();
            return b.Equals(a);
        }

        public int CompareTo(ObjectId other)
        {
            return this.GetNativeId().CompareTo(other.GetNativeId());
        }

        #endregion
    }
}
