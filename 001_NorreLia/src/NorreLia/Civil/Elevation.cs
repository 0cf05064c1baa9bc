/*
 * Serializable level value with a short display string. Equality and hashing are both based on
 * Level alone.
 */
using System.Runtime.Serialization;
using System.Web.Script.Serialization;

namespace NorreLia.Civil
{
    [DataContract]
    public class Elevation
    {
        #region PROPERTIES

        [DataMember]
        public double Level { get; set; }

        [ScriptIgnore]
        public string Display
        {
            // Shows at most two decimals, e.g. 3.456 becomes "3.46" and 3.0 becomes "3".
            get { return this.Level.ToString("0.##"); }
        }

        #endregion

        #region PUBLIC METHODS

        public override bool Equals(object obj)
        {
            var o = obj as Elevation;

            // Exact double comparison, which matches GetHashCode, so equal elevations hash alike.
            var isEqual = o != null && o.Level == this.Level;

            return isEqual;
        }

        public override int GetHashCode()
        {
            return this.Level.GetHashCode();
        }

        #endregion

    }
}
