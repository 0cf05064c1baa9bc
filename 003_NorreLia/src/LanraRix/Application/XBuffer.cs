/*
 * Wraps host result buffers and the typed values they hold. A Buffer is built from Typed wrappers
 * by unwrapping each one to a host TypedValue. ToSet turns the host array back into Typed
 * wrappers, so values pass both ways between the two layers. Typed routes its value through ToHost
 * before building the host value.
 */
using Autodesk.AutoCAD.DatabaseServices;

using LanraRix.Data;
using LanraRix.Drawing;
using System;
using System.Linq;

namespace LanraRix.Application
{
    public class Buffer : Disposable
    {
        /// <summary>
        /// The values are enumerated once into an array, and their order is kept.
        /// </summary>
        public Buffer(System.Collections.Generic.IEnumerable<Typed> values) : this(new Autodesk.AutoCAD.DatabaseServices.ResultBuffer(values.Select(e => e.Ref<Autodesk.AutoCAD.DatabaseServices.TypedValue>()).ToArray())) { }
        protected Buffer(object reference) : base(reference) { Initialize(); }
        #region property

        Autodesk.AutoCAD.DatabaseServices.ResultBuffer Reference => Ref<Autodesk.AutoCAD.DatabaseServices.ResultBuffer>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion

        public Set<Typed> ToSet()
        {
            var result = Reference.AsArray().Select(e => e.Ref<Typed>()).ToSet(); return result;
        }
    }

    public class Typed : Disposable
    {
        /// <summary>
        /// A wrapper value is stored as the host value it wraps; a handle as its hexadecimal text,
        /// the form the readers parse back.
        /// </summary>
        public Typed(DxfCode code, object value) : this(new Autodesk.AutoCAD.DatabaseServices.TypedValue((int)code, ToHost(value))) { }

        /// <summary>
        /// Any value that is neither a Handle nor a Proxy, null included, passes through unchanged.
        /// </summary>
        private static object ToHost(object value)
        {
            if (value is Handle handle) return handle.ToString();
            if (value is Proxy proxy) return proxy.Ref();
            return value;
        }
        protected Typed(object reference) : base(reference) { Initialize(); }
        #region property

        Autodesk.AutoCAD.DatabaseServices.TypedValue Reference => Ref<Autodesk.AutoCAD.DatabaseServices.TypedValue>();

        #endregion

        #region method

        void Initialize()
        {
        }

        #endregion

        #region property
        //https://help.autodesk.com/view/OARXMAC/2017/ENU/?guid=OARX-RefGuide-_resbuf_codes
        public DxfCode Code => (DxfCode)Reference.TypeCode;
        /// <summary>
        /// This is the raw host value, so a handle written through the public constructor reads
        /// back as its text, not as a Handle.
        /// </summary>
        public Object Value => Reference.Value;
        #endregion
    }
}
