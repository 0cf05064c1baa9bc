/*
 * Reads its PromptSelectionOptions from RefrenceObject instead of Refrence, giving null when
 * another object is stored there.
 */
using Autodesk.AutoCAD.EditorInput;
using NorreLia;
using NorreLia.Data;

namespace NorreLia.Application
{
    public class PromptSelection : Prompt
    {
        #region " Private Properties "

        internal PromptSelectionOptions AsSelectionOptions() { return this.RefrenceObject as PromptSelectionOptions; }

        #endregion
    }
}
