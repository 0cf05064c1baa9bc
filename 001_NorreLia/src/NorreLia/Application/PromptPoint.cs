/*
 * Adds the base-point switch of the native PromptPointOptions on top of Prompt, reading it from
 * Refrence through AsPointOptions, whose as cast gives null for any other options type.
 */
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public class PromptPoint : Prompt
    {
        #region " Private Properties "

        internal PromptPointOptions AsPointOptions() { return this.Refrence as PromptPointOptions; }

        #endregion

        #region " Public Properties "

        public bool UseBasePoint
        {
            get { return this.AsPointOptions().UseBasePoint; }
            set { this.AsPointOptions().UseBasePoint = value; }
        }

        #endregion
    }
}
