/*
 * Wraps an AutoCAD object id, exposing its handle and a shared wrapper for the null id.
 */
namespace LanraRix.Application
{
    

    public class ObjectId : XObject
    {
        private static ObjectId nullValue;

        protected ObjectId (object reference) : base (reference)
        {
            Initialize();
        }

        private Autodesk.AutoCAD.DatabaseServices.ObjectId Reference => this.Ref <Autodesk.AutoCAD.DatabaseServices.ObjectId>();

        private void Initialize()
        {
        }

        public static ObjectId Null => nullValue;

        public Handle Handle => Reference.Handle.Ref<Handle>();

        /// <summary>
        /// Runs once before the type's first use, so Null returns the same wrapper around AutoCAD's
        /// null id on every call.
        /// </summary>
        static ObjectId()
        {
            nullValue = Proxy.Construct<ObjectId>(Autodesk.AutoCAD.DatabaseServices.ObjectId.Null);
        }
    }
}
