using System.Collections.Generic;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// About box of the Saze90 variant (Lisp form_AboutProduct).
    /// </summary>
    public class Saze90About : AboutForm
    {
        /// <summary>Lines the Lisp caller passed; Command shows them.</summary>
        public static List<object> Arguments { get; set; }

        public Saze90About() : base(Arguments)
        {
            Name = "Saze90About";
        }

        public static DialogResult Command()
        {
            return new Saze90About().Open();
        }
    }
}
