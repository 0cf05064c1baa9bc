/*
 * Seismic load pattern carrying no extra data, whose ConvertUnits leaves everything unchanged.
 */
using BuildingModel.UnitConvertion;

namespace BuildingModel.Loads
{
    public class UnknownSeismic : LoadPattern, IUnitConvertible<UserCoefficient>
    {
        public void ConvertUnits()
        {
        }

        public UnknownSeismic()
        {
        }
    }
}
