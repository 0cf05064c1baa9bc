/*
 * Masonry material that adds Fm to the shared properties and has no unit conversion.
 */
namespace BuildingModel.Material
{
    public class Masonry : CommonProperties
    {
        private double _fm;
        public double Fm { get => _fm; set => _fm = value; }
    }
}
