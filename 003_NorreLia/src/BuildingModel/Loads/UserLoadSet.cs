/*
 * One user load set holds loads on diaphragms with an apply point and eccentricity ratio, and
 * infers its direction from the force components.
 */
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class UserLoadSet : BuildingModel.UnitConvertion.IUnitConvertible<UserLoad>
    {
        private int _number;
        private List<sLoadOnDiaphragm> _loadOnDiaphragms;
        private eUserLoadApplyPoint _applyPoint;
        private double _eccentricityRatio;

        public List<sLoadOnDiaphragm> LoadOnDiaphragms { get => _loadOnDiaphragms; set => _loadOnDiaphragms = value; }
        public eUserLoadApplyPoint ApplyPoint { get => _applyPoint; set => _applyPoint = value; }
        public double EccentricityRatio { get => _eccentricityRatio; set => _eccentricityRatio = value; }

        public int Number { get => _number; set => _number = value; }

        /// <summary>
        /// Returns X when no load has a nonzero FY, else Y when no load has a nonzero FX. So an
        /// empty list or all-zero loads give X, while a load with FX 5 beside another with FY 3
        /// gives Unknown.
        /// </summary>
        public eAxis Direction
        {
            get
            {
                if (LoadOnDiaphragms.TrueForAll(l => l.FY == 0)) return eAxis.X;
                else if (LoadOnDiaphragms.TrueForAll(l => l.FX == 0)) return eAxis.Y;
                else return eAxis.Unknown;
            }
        }

        /// <summary>
        /// Calls ConvertUnits on each diaphragm load in list order.
        /// </summary>
        public void ConvertUnits()
        {
            for (int i = 0; i < LoadOnDiaphragms.Count; i++)
            {
                LoadOnDiaphragms[i].ConvertUnits();
            }
        }

        public UserLoadSet()
        {
            _number = 0;
            _loadOnDiaphragms = new List<sLoadOnDiaphragm>();
            _applyPoint = eUserLoadApplyPoint.Unknown;
            _eccentricityRatio = 0.0;
        }
    }
}
