/*
 * Holds one Level value, serialized as a data member, plus a Display string that
 * JavaScriptSerializer skips. Equals and GetHashCode both read Level, so two instances with the
 * same level match as dictionary keys. Changing Level after insertion changes the hash.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;

namespace NorreLia.Civil
{
    [DataContract]
    public class Elevation
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double level;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Elevation()
        {
        }

        [DataMember]
        public double Level
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return level;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                level = value;
            }
        }

        [ScriptIgnore]
        public string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // "N2" formats with two decimals and group separators in the current culture, e.g.
                // 1234.567 → "1,234.57" where the comma is the group separator.
                return Level.ToString("N2");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            if (obj is Elevation other)
            {
                // This is exact double equality, so 3.0 and 3.0000001 differ; null or any other
                // type returns false.
                return other.Level == Level;
            }

            return false;
        }

        /// <summary>
        /// This hash comes from the level, so two equal elevations hash alike;
        /// hashed collections treat them as the same key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return Level.GetHashCode();
        }
    }
}
