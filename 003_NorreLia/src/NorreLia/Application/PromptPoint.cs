/*
 * Configures an AutoCAD point prompt, built from a plain message or from a message with keywords,
 * and forwards UseBasePoint to the stored PromptPointOptions.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public class PromptPoint : Prompt
    {
        public PromptPoint(string messageAndKeywords, string globalKeywords)
        {
            Refrence = new PromptPointOptions(messageAndKeywords, globalKeywords);
        }
        public PromptPoint(string message)
        {
            Refrence = new PromptPointOptions(message);
        }
        #region Properties
        internal PromptPointOptions AutoCADPrompt
        {
            get
            {
                return Refrence as PromptPointOptions;
            }
        }
        /// <summary>
        /// UseBasePoint reads and writes the options held in Refrence, which either constructor
        /// sets.
        /// </summary>
        public bool UseBasePoint { get => AutoCADPrompt.UseBasePoint; set => AutoCADPrompt.UseBasePoint = value; }
        #endregion
    }
}
