/*
 * A generic contract with one parameterless void method, through which an implementing object
 * converts its own unit values.
 */
using System.Net.Mail;
using UnitsNet.Units;
using static Google.Protobuf.WellKnownTypes.Field.Types;
using BuildingModel.Material;
using ETABSv1;

namespace BuildingModel.UnitConvertion
{
    /// <summary>
    /// ConvertUnits works in place.
    /// </summary>
    public interface IUnitConvertible<T>
    {
        void ConvertUnits();
    }
}
