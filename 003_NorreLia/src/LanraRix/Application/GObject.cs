/*
 * An abstract WObject subclass that adds only a protected constructor.
 */
namespace Lanrarix.Application
{
    public abstract class GObject : WObject
    {
        protected GObject()
        {
        }
    }
}
