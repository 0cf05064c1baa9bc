/*
 * Wraps AutoCAD's SubentityId struct; Refrence uses a direct cast because as cannot convert to a
 * non-nullable value type.
 */
using DatabaseServices = Autodesk.AutoCAD.DatabaseServices;

namespace Lanrarix.Application
{
    public class SubentityId : XObject
    {
        private SubentityId() : base() { }

        protected internal new DatabaseServices.SubentityId Refrence
        {
            get => (DatabaseServices.SubentityId) base.Refrence;
            set => base.Refrence = value;
        }
    }
}
