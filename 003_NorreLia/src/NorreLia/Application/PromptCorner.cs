/*
 * Configures an AutoCAD corner prompt: the constructor builds PromptCornerOptions from the
 * message, keywords and base point, and each property forwards to those options through
 * AutoCADPrompt.
 */
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public class PromptCorner : Prompt
    {
        public PromptCorner(string messageAndKeywords, string globalKeywords, Point basePoint)
        {
            Refrence = new PromptCornerOptions(messageAndKeywords, globalKeywords, basePoint.Refrence);
        }
        #region Properties
        internal PromptCornerOptions AutoCADPrompt
        {
            get
            {
                // as yields null if Refrence holds another options type, so the forwarding
                // properties depend on the options set by the constructor.
                return Refrence as PromptCornerOptions;
            }
        }
        public new bool AllowArbitraryInput { get => AutoCADPrompt.AllowArbitraryInput; set => AutoCADPrompt.AllowArbitraryInput = value; }
        public new bool AllowNone { get => AutoCADPrompt.AllowNone; set => AutoCADPrompt.AllowNone = value; }
        /// <summary>
        /// BasePoint converts between the wrapper Point and the AutoCAD point on every read and
        /// write.
        /// </summary>
        public Point BasePoint { get => AutoCADPrompt.BasePoint.ToPoint(); set => AutoCADPrompt.BasePoint = value.Refrence; }
        public bool LimitsChecked { get => AutoCADPrompt.LimitsChecked; set => AutoCADPrompt.LimitsChecked = value; }
        public bool UseDashedLine { get => AutoCADPrompt.UseDashedLine; set => AutoCADPrompt.UseDashedLine = value; }
        #endregion
    }
}
