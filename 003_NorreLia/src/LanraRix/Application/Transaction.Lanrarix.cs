/*
 * Wraps a host database transaction: objects are opened through Get, newly created objects are
 * registered through Add, and Commit makes the changes permanent. The constructor is private, so
 * instances come from TransactionManager.Start or TopTransaction and are not built with new.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Lanrarix.Application.Global;
using LanraRix.Data;
using NorreLia.Data;

namespace Lanrarix.Application
{
    public class Transaction : RXObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Transaction()
        {
        }

        private new Autodesk.AutoCAD.DatabaseServices.Transaction Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.Transaction;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Commit()
        {
            Refrence.Commit();
        }

        /// <summary>
        /// Passes true to the native call, so the object is added to the transaction instead of
        /// removed from it. The method is internal, so only this assembly registers new objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Add(Lanrarix.Application.DBObject dbObject)
        {
            Refrence.AddNewlyCreatedDBObject(dbObject.Refrence, true);
        }

        /// <summary>
        /// Unwraps the id, maps the wrapper OpenMode onto the native enum through ConvertEnum,
        /// opens the object and wraps the result as the general DBObject wrapper type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Lanrarix.Application.DBObject Get(Lanrarix.Application.ObjectId id, Lanrarix.Application.OpenMode mode)
        {
            var nativeId = id.Refrence;
            var nativeMode = mode.ConvertEnum<Autodesk.AutoCAD.DatabaseServices.OpenMode>();
            var nativeObject = Refrence.GetObject(nativeId, nativeMode);
            return nativeObject.ToXObject<Lanrarix.Application.DBObject>();
        }
    }
}
