/*
 * User-defined load pattern made of numbered load sets, with its direction and unit conversion
 * delegated to those sets.
 */
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class UserLoad : LoadPattern, BuildingModel.UnitConvertion.IUnitConvertible<UserLoad>
    {
        private List<UserLoadSet> _userLoadSets;

        public List<UserLoadSet> UserLoadSets { get => _userLoadSets; set => _userLoadSets = value; }

        /// <summary>
        /// Returns X when every set reports X, Y when every set reports Y, and Unknown otherwise.
        /// An empty set list passes the first test and yields X.
        /// </summary>
        public eAxis Direction
        {
            get
            {
                if (UserLoadSets.TrueForAll(l => l.Direction == eAxis.X)) return eAxis.X;
                else if (UserLoadSets.TrueForAll(l => l.Direction == eAxis.Y)) return eAxis.Y;
                else return eAxis.Unknown;
            }
        }

        public void ConvertUnits()
        {
            for (int i = 0; i < UserLoadSets.Count; i++)
            {
                UserLoadSets[i].ConvertUnits();
            }
        }

        public UserLoad()
        {
            _userLoadSets = new List<UserLoadSet>();
        }
    }
}
