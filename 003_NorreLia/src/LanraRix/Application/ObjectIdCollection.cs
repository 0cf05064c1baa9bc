/*
 * Wraps an AutoCAD object id collection and unwraps each library ObjectId to its AutoCAD form
 * before adding it.
 */
using Autodesk.AutoCAD.DatabaseServices;

namespace LanraRix.Application
{
    public class ObjectIdCollection : Disposable
    {
        protected ObjectIdCollection(object reference) : base(reference)
        {
            Initialize();
        }

        private Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectIdCollection>();

        private void Initialize()
        {
        }

        /// <summary>
        /// Returns the index that the AutoCAD collection gives the added id.
        /// </summary>
        public int Add(ObjectId id)
        {
            var objectid = id.Ref<Autodesk.AutoCAD.DatabaseServices.ObjectId>();
            return Reference.Add(objectid);
        }
    }
}
