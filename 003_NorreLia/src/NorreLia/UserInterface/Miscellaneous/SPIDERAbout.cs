using System.Collections.Generic;

namespace NorreLia.UserInterface.Miscellaneous
{
    /// <summary>
    /// About box of the SPIDER variant (Lisp form_AboutProduct).
    /// </summary>
    public class SPIDERAbout : AboutForm
    {
        /// <summary>Lines the Lisp caller passed; Command shows them.</summary>
        public static List<object> Arguments { get; set; }

        public SPIDERAbout() : base(Arguments)
        {
            Name = "SPIDERAbout";
        }

        public static DialogResult Command()
        {
            return new SPIDERAbout().Open();
        }
    }
}
