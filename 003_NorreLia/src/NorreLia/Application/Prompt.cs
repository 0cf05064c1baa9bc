/*
 * Abstract base for prompt wrappers: subclasses place AutoCAD editor options in Refrence, or other
 * option objects in RefrenceObject. Message and AppendKeywordsToMessage read and write through
 * Refrence, so they need a subclass that sets it.
 */
using System.Diagnostics;
using System.Drawing.Drawing2D;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public abstract class Prompt
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PromptEditorOptions _PromptEditorOptions;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _PromptObject;
        protected internal Prompt()
        {

        }
        protected internal PromptEditorOptions Refrence { get => _PromptEditorOptions; protected set => _PromptEditorOptions = value; }
        protected internal object RefrenceObject { get => _PromptObject; protected set => _PromptObject = value; }
        public string Message { get => Refrence.Message; set => Refrence.Message = value; }
        public bool AppendKeywordsToMessage { get => Refrence.AppendKeywordsToMessage; set => Refrence.AppendKeywordsToMessage = value; }
    }
}
