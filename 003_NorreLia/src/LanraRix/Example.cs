namespace LanraRix
{
    public class Example : Proxy
    {
        /// <summary>
        /// Initialize runs after the base constructor has taken the reference.
        /// </summary>
        protected Example(object reference) : base(reference)
        {
            Initialize();
        }

        /// <summary>
        /// Reads the reference as an Atom each time it is accessed.
        /// </summary>
        private Atom Reference => Ref<Atom>();

        private void Initialize()
        {
        }
    }
}
