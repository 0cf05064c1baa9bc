/*
 * Wraps the host transaction manager and hands out transactions already wrapped as Transaction.
 * Start opens a new native transaction, and TopTransaction reads the most recently started one
 * still open. Both go through ToXObject, so callers never handle native transaction objects.
 */
using Autodesk.AutoCAD.Runtime;
using Lanrarix.Application.Global;

namespace Lanrarix.Application
{
    public class TransactionManager : RXObject
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TransactionManager()
        {
        }

        private new Autodesk.AutoCAD.DatabaseServices.TransactionManager Refrence
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.Refrence as Autodesk.AutoCAD.DatabaseServices.TransactionManager;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.Refrence = value;
            }
        }

        /// <summary>
        /// Each call starts a new native transaction, which the caller then commits through
        /// Transaction.Commit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Lanrarix.Application.Transaction Start()
        {
            var nativeTransaction = Refrence.StartTransaction();
            return nativeTransaction.ToXObject<Lanrarix.Application.Transaction>();
        }

        public Lanrarix.Application.Transaction TopTransaction
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Refrence.TopTransaction.ToXObject<Lanrarix.Application.Transaction>();
            }
        }
    }
}
