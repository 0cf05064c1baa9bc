/*
 * Wraps selection options, stored in RefrenceObject rather than Refrence and read back through
 * AutoCADPrompt.
 */
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public class PromptSelection : Prompt
    {
        public PromptSelection()
        {
            RefrenceObject = new PromptSelectionOptions();
        }
        internal PromptSelectionOptions AutoCADPrompt
        {
            get { return RefrenceObject as PromptSelectionOptions; }
        }
    }
}
