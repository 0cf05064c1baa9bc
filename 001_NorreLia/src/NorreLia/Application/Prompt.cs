/*
 * Base for the prompt wrappers: it keeps the native AutoCAD options object that a subclass assigns
 * and exposes the settings all prompts share. The constructor assigns nothing, so Refrence and
 * RefrenceObject stay null until a subclass sets them through their protected setters.
 */
using System.Diagnostics;
using Autodesk.AutoCAD.EditorInput;
using PromptOptions = Autodesk.AutoCAD.EditorInput.PromptOptions;

namespace NorreLia.Application
{
    public abstract class Prompt
    {
        #region " Private Properties "

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PromptEditorOptions pRefrence;

        /// <summary>
        /// A second slot for options objects that are not PromptEditorOptions; PromptSelection
        /// reads its options from here instead of from Refrence.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object pRefrenceObject;

        #endregion

        #region " Protected Properties "

        protected internal PromptEditorOptions Refrence
        {
            get { return this.pRefrence; }
            protected set { this.pRefrence = value; }
        }

        protected internal object RefrenceObject
        {
            get { return this.pRefrenceObject; }
            protected set { this.pRefrenceObject = value; }
        }

        #endregion
        #region " Public Properties "

        /// <summary>
        /// شرح درخواست
        /// </summary>
        public string Message
        {
            // Both properties cast Refrence to PromptOptions and read or write it directly, so a
            // value set here goes straight into the native options.
            get { return ((PromptOptions)this.Refrence).Message; }
            set { ((PromptOptions)this.Refrence).Message = value; }
        }

        public bool AppendKeywordsToMessage
        {
            get { return ((PromptOptions)this.Refrence).AppendKeywordsToMessage; }
            set { ((PromptOptions)this.Refrence).AppendKeywordsToMessage = value; }
        }

        #endregion

        #region " Construcors "

        protected internal Prompt()
        {
        }

        #endregion
    }
} // End of NorreLia.Application namespace
