/*
 * One directional acceleration entry of a response spectrum case: direction, spectrum function and
 * scale factor.
 */
namespace BuildingModel.Loads
{
    public class ResponseSpectrumCaseAccel
    {
        private eAccelDirection _direction;
        public eAccelDirection Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }

        /// <summary>
        /// When this is null, ResponseSpectrumCase treats the direction as having no function,
        /// which affects its X or Y classification.
        /// </summary>
        private IResponseSpectrumFunction _function;
        public IResponseSpectrumFunction Function
        {
            get { return _function; }
            set { _function = value; }
        }

        private double _scaleFactor;
        public double ScaleFactor
        {
            get { return _scaleFactor; }
            set { _scaleFactor = value; }
        }
    }
}
