using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    /// <summary>
    /// Represents dictionary that stores string parameters.
    /// </summary>
    public sealed class ParametersDictionary : DBDictionary
    {
        /// <summary>
        /// Gets or sets the string value with the given key.
        /// </summary>
        public string this[string key]
        {
            get
            {
                var xrecord = base[key] as Xrecord;
                string result;
                if (xrecord != null)
                {
                    // Only the first value of the record is read; an Xrecord with no data would
                    // fail here.
                    result = xrecord.Data[0].ToString();
                }
                else
                    result = null;

                return result;
            }
            set
            {
                // Each write replaces the entry with a new single-value record rather than
                // updating the existing one.
                base[key] = new Xrecord(new object[] { value });
            }
        }
    }
}
