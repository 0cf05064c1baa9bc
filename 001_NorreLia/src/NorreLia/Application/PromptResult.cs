/*
 * Wraps a native AutoCAD prompt result that other code in the assembly stores with SetResult. Each
 * property and ToString reads that stored object, so SetResult has to come first.
 */
using System;
using Autodesk.AutoCAD.EditorInput;

namespace NorreLia.Application
{
    public class PromptResult
    {
        #region " Properties "

        private Autodesk.AutoCAD.EditorInput.PromptResult Refrence_;

        #endregion

        public PromptResult() : base()
        {

        }

        internal Autodesk.AutoCAD.EditorInput.PromptResult GetResult()
        {
            return this.Refrence_;
        }

        internal void SetResult(Autodesk.AutoCAD.EditorInput.PromptResult value)
        {
            this.Refrence_ = value;
        }

        public PromptStatus Status
        {
            // The native status is converted into this library's PromptStatus by ConvertEnum
            // rather than returned as is.
            get { return NorreLia.Data.Extension.ConvertEnum<PromptStatus>(this.Refrence_.Status); }
        }

        public string Result
        {
            get { return this.Refrence_.StringResult; }
        }

        public override string ToString()
        {
            return this.Refrence_.ToString();
        }

        public string ToString(IFormatProvider provider)
        {
            return this.Refrence_.ToString(provider);
        }
    }
}
