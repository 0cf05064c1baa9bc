namespace Lanrarix.Application
{
    /// <summary>
    /// Base of the wrappers: holds the native host object that a wrapper stands for.
    /// </summary>
    public abstract class Proxy
    {
        protected Proxy()
        {
        }

        /// <summary>
        /// The wrapped host object; each wrapper hides it with a typed property of its own.
        /// </summary>
        internal object Refrence { get; set; }
    }
}
