namespace Lanrarix.Application
{
    /// <summary>
    /// Base of the wrappers that are built from their own constructors as well as through
    /// XObject.CreateFrom.
    /// </summary>
    public abstract class WObject : XObject
    {
        protected WObject()
        {
        }
    }
}
