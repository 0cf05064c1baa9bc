/*
 * Response spectrum function entered directly as period and acceleration pairs, with a damping
 * ratio.
 */
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class ResponseSpectrumFunctionUser : IResponseSpectrumFunction
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Pairs iterate in period order, so adding 1.0 and then 0.5 still yields 0.5 first. A
        /// repeated period throws on Add but overwrites through the indexer.
        /// </summary>
        private SortedList<double, double> _periodAccelerations;
        public SortedList<double, double> PeriodAccelerations
        {
            get { return _periodAccelerations; }
            set { _periodAccelerations = value; }
        }

        private double _dampingRatio;
        public double DampingRatio
        {
            get { return _dampingRatio; }
            set { _dampingRatio = value; }
        }

        public override string ToString()
        {
            return this._name + " " + base.ToString();
        }

        public ResponseSpectrumFunctionUser()
        {
            _periodAccelerations = new SortedList<double, double>();
        }
    }
}
