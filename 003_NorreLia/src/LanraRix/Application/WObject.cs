namespace Lanrarix.Application
{
    /// <summary>
    /// Base of the wrappers of host objects that can be built, cloned and disposed: runtime
    /// objects, colours, result buffers and geometry.
    /// </summary>
    public abstract class WObject : XObject, System.IDisposable
    {
        protected WObject()
        {
        }

        /// <summary>
        /// Disposes the wrapped host object, as the using blocks around table and transaction
        /// wrappers expect.
        /// </summary>
        public void Dispose()
        {
            (Refrence as System.IDisposable)?.Dispose();
        }
    }
}
