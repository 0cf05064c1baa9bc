using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.DatabaseServices;

namespace NorreLia.Application
{
    /// <summary>
    /// Represents the dictionary object of AutoCAD application.
    /// </summary>
    public sealed class NamedObjectsDictionary : DBDictionary
    {
        private ParametersDictionary parameters;

        /// <summary>
        /// Gets or sets the value (sub-dictionary) of given key.
        /// </summary>
        public new DBDictionary this[string key]
        {
            get
            {
                DBObject result = base[key];
                
                return result as DBDictionary;
            }

            set
            {
               base[key] = value;
            }
        }

        /// <summary>
        /// Gets the parameters, stored in this instance
        /// </summary>
        public ParametersDictionary Parameters
        {
            get
            {
                // The parameters wrapper is created once and cached, so later reads skip the
                // dictionary lookup.
                bool v0 = this.parameters == null;

                if (v0)
                {
                    // The key is built from a fixed prefix plus a suffix, so every drawing uses
                    // the same global entry name.
                    string key = Valdanex.NorreLia + "GlobalParameters";

                    // An empty sub-dictionary is created on first use, so the lookup below never
                    // returns null.
                    if (this[key] == null)
                        this[key] = new DBDictionary();

                    Autodesk.AutoCAD.DatabaseServices.DBDictionary v = this[key].Refrence as Autodesk.AutoCAD.DatabaseServices.DBDictionary;
                    this.parameters = new ParametersDictionary(v);
                }

                return this.parameters;
            }
        }
    }
}
