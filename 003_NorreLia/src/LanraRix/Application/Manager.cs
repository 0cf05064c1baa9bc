/*
 * Wraps the host transaction manager. Start opens a host transaction and returns it as a
 * Transaction wrapper, which Database.Perform later commits and disposes.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace LanraRix.Application
{
    public class Manager : XObject
    {
        protected Manager(object reference) : base(reference) { Initialize(); }
        #region property

        Autodesk.AutoCAD.DatabaseServices.TransactionManager Reference => Ref<Autodesk.AutoCAD.DatabaseServices.TransactionManager>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion

        public Transaction Start()
        {
            var result = Reference.StartTransaction().Ref<Transaction>();
            return result;
        }
    }
}
