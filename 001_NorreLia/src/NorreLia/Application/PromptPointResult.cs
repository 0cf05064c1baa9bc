/*
 * Views the native result stored by the base PromptResult as a point result and converts its Value
 * into the library's Point on each read.
 */
using System;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
    public class PromptPointResult : PromptResult
    {
        public PromptPointResult():base()
        {            
        }

        internal Autodesk.AutoCAD.EditorInput.PromptPointResult AsPointResult() { return this.GetResult() as Autodesk.AutoCAD.EditorInput.PromptPointResult; }

        public Point Value
        {
            get { return CadObjectExtensions.WrapperExtensions.ToPoint(this.AsPointResult().Value); }
        }

        public sealed override string ToString()
        {
            return this.AsPointResult().ToString();
        }

        /// <summary>
        /// This overload hides the base one rather than overriding it, so it runs only when called
        /// through a PromptPointResult reference.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return this.AsPointResult().ToString(provider);
        }
    }
}
