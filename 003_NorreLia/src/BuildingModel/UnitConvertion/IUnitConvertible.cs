using System.Net.Mail;
using UnitsNet.Units;
using static Google.Protobuf.WellKnownTypes.Field.Types;
using BuildingModel.Material;
using ETABSv1;

namespace BuildingModel.UnitConvertion
{
    /// <summary>
    /// ConvertUnits works in place. ConvertUnitsAndClone returns a converted copy, taking explicit
    /// from and to units for length, force and temperature.
    /// </summary>
    public interface IUnitConvertible<T>
    {
        void ConvertUnits();
        /// <summary>
        /// The from and to units are given per quantity, so a call with identical pairs should
        /// leave the values unchanged.
        /// </summary>
        T ConvertUnitsAndClone(LengthUnit fromLengthUnit, LengthUnit toLengthUnit, ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit, TemperatureUnit toTempUnit);
    }
}
