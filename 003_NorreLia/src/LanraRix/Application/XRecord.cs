/*
 * Wraps an AutoCAD Xrecord, whose Data result buffer is exposed here as a library Buffer. The
 * public constructor wraps a newly created Xrecord.
 */
namespace LanraRix.Application
{
    using Point = Geometry.Point;
    using Geometry = Geometry;
    using Data = Data;
    using System;



    public class XRecord : DBObject
    {
        

        #region Protected Constructors

        public XRecord() : this(new Autodesk.AutoCAD.DatabaseServices.Xrecord()) { }
        protected XRecord(object reference) : base(reference)
        {
            Initialize();
        }

        #endregion

        #region Private Properties

        private Autodesk.AutoCAD.DatabaseServices.Xrecord Reference => this.Ref<Autodesk.AutoCAD.DatabaseServices.Xrecord>();

        #endregion

        #region Private Methods

        private void Initialize()
        {
        }

        #endregion

        public Buffer Data
        {
            get
            {
                var data = this.Reference.Data;
                // An Xrecord without data yields null rather than an empty Buffer.
                return data == null ? null : data.Ref<Buffer>();
            }

            set
            {
                // The Buffer is unwrapped to its AutoCAD ResultBuffer and replaces the record's
                // data as a whole.
                this.Reference.Data = value.Ref<Autodesk.AutoCAD.DatabaseServices.ResultBuffer>();
            }
        }
    }
}
