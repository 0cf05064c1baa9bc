/*
 * Load pattern tied to another pattern: it stores that base pattern, a ratio and a direction, all
 * left unset by the constructor.
 */
namespace BuildingModel.Loads
{
    public class Notional:LoadPattern
    {
        private ILoadPattern _baseLoad;
        public ILoadPattern BaseLoad
        {
            get { return _baseLoad; }
            set { _baseLoad = value; }
        }

        private double _loadRatio;
        public double LoadRatio
        {
            get { return _loadRatio; }
            set { _loadRatio = value; }
        }

        private eAxis _loadDirection;
        public eAxis LoadDirection
        {
            get { return _loadDirection; }
            set { _loadDirection = value; }
        }

        public Notional()
        {
            // Null base, zero ratio and Unknown direction mark an unconfigured notional load.
            // Nothing here derives a load from them.
            _baseLoad = null;
            _loadRatio = 0;
            _loadDirection = eAxis.Unknown;
        }
    }
}
