/*
 * Declares a set of Handle wrappers that adds nothing to Set.
 */
namespace LanraRix.Application
{
    public class Handles : Data.Set<Handle>
    {
        public Handles() {
        }
    }
}
