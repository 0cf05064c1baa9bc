using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    /// <summary>
    /// Represents the <see cref="Xrecord"/> object.
    /// </summary>
    public partial class Xrecord : DBObject
    {
        /// <summary>
        /// Creates an empty <see cref="Xrecord"/>.
        /// </summary>
        public Xrecord() : this((object[])null)
        {
        }

        /// <summary>
        /// Returns the underlying <see cref="Autodesk.AutoCAD.DatabaseServices.Xrecord"/>.
        /// </summary>
        internal Autodesk.AutoCAD.DatabaseServices.Xrecord GetAcadXrecord() => this.Refrence as Autodesk.AutoCAD.DatabaseServices.Xrecord;

        /// <summary>
        /// Gets or sets the collection of objects that this Xrecord represents.
        /// </summary>
        public object[] Data
        {
            get
            {
                // The result buffer is turned into a plain array, so callers index values without
                // handling buffer types.
                var result = (object[])LispExtention.ResultBufferToArray(this.GetAcadXrecord().Data);

                return result;
            }
            set
            {
                // A null value leaves the existing data unchanged, so the empty constructor
                // creates a record with no data.
                if (value != null)
                {
                    var rb = (ResultBuffer)LispExtention.ObjectsToResultBuffer(value);
                    this.GetAcadXrecord().Data = rb;
                } 
            }
        }
    }
}
