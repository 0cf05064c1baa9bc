/*
 * Declares an empty abstract class based on Atom, and a Couple of string and Object that carries a
 * settable Name.
 */
using LanraRix.Data;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace LanraRix.Application
{
    public abstract class DocumentItems : Atom
    {

    }
    public class XDictionary : Couple<string, Object>
    {
        /// <summary>
        /// The name is stored as given, with no null or empty check, and the public setter can
        /// replace it later.
        /// </summary>
        public XDictionary(string name)
        {
            this.Name = name;
        }
        public string Name { get; set; }
    }
}
