/*
 * View subclass with no behaviour of its own; its Initialize is empty.
 */
namespace LanraRix.Views
{
    public class Structure : View
    {
        public Structure() => Initialize();

        void Initialize() { }
    }
}
