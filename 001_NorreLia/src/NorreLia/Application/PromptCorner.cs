/*
 * Exposes the corner-prompt settings of the native PromptCornerOptions held in the base Refrence.
 * Each property reads or writes that object directly through AsCornerOptions, so the wrapper keeps
 * no copy of its own.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace NorreLia.Application
{
    public class PromptCorner : Prompt
    {
        #region " Private Properties "

        /// <summary>
        /// The as cast yields null when Refrence holds another options type or has not been set.
        /// </summary>
        internal PromptCornerOptions AsCornerOptions() { return this.Refrence as PromptCornerOptions; }

        #endregion

        #region " Public Properties "

        public bool AllowArbitraryInput
        {
            get { return AsCornerOptions().AllowArbitraryInput; }
            set { AsCornerOptions().AllowArbitraryInput = value; }
        }

        public bool AllowNone
        {
            get { return this.AsCornerOptions().AllowNone; }
            set { this.AsCornerOptions().AllowNone = value; }
        }

        public Point BasePoint
        {
            // Converts between the native point and the library's Point on each get and set,
            // through WrapperExtensions.ToPoint and GetNativePoint.
            get { return CadObjectExtensions.WrapperExtensions.ToPoint(this.AsCornerOptions().BasePoint); }
            set { this.AsCornerOptions().BasePoint = value.GetNativePoint(); }
        }

        public bool LimitsChecked
        {
            get { return this.AsCornerOptions().LimitsChecked; }
            set { this.AsCornerOptions().LimitsChecked = value; }
        }

        public bool UseDashedLine
        {
            get { return this.AsCornerOptions().UseDashedLine; }
            set { this.AsCornerOptions().UseDashedLine = value; }
        }

        #endregion

    }
}
