/*
 * Wraps a host database handle and forwards its numeric value, IsOne flag and text form to it.
 */
using System;

using LanraRix.Data;
using LanraRix.Drawing;


namespace LanraRix.Application
{
    public class Handle : XObject
    {
        /// <summary>
        /// Builds the host handle from the raw 64-bit number, then stores it through the protected
        /// constructor.
        /// </summary>
        public Handle(long value) : this(new Autodesk.AutoCAD.DatabaseServices.Handle(value)) { }
        protected Handle(object reference) : base(reference) { Initialize(); }
        #region property

        Autodesk.AutoCAD.DatabaseServices.Handle Reference => Ref<Autodesk.AutoCAD.DatabaseServices.Handle>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion

        public Boolean IsOne => Reference.IsOne;
        public Int64 Value => Reference.Value;

        public override String ToString() { return Reference.ToString(); }
    }
}
