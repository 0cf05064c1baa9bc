/*
 * Converts numbers between unit systems with UnitsNet, for quantities that are products of powers
 * of length, force and temperature. The format overload and the exponent overload read the six
 * shared static From/To fields, so those must be set before either is called. The other overloads
 * take their units as arguments and touch no shared state. Each rate is the conversion of one unit
 * raised to its dimension's power, and the rates are multiplied into the value. Temperature rates
 * use the size of one degree, so offsets between scales never enter a product.
 */
using System;
using System.Text;
using UnitsNet.Units;
using UnitsNet;

namespace BuildingModel.UnitConvertion
{
    public static class UnitConverter
    {
        /// <summary>
        /// Source units shared by every caller of the format and exponent overloads; changing them
        /// affects all later conversions.
        /// </summary>
        public static LengthUnit FromLength;
        public static ForceUnit FromForce;
        public static TemperatureUnit FromTemp;

        /// <summary>
        /// Target units, paired with the From fields above; both sets must be assigned for UnitsNet
        /// to return a rate.
        /// </summary>
        public static LengthUnit ToLength;
        public static ForceUnit ToForce;
        public static TemperatureUnit ToTemp;

        /// <summary>
        /// Maps a format to exponents of length, force and temperature. A format not in the switch
        /// returns 0.
        /// </summary>
        public static double Convert(double val, eUnitConvertionFormat format)
        {
            switch (format)
            {
                case eUnitConvertionFormat.L: return Convert(val, 1, 0); /*Length*/
                case eUnitConvertionFormat.L2: return Convert(val, 2, 0); /*Area*/
                case eUnitConvertionFormat.L3: return Convert(val, 3, 0); /*Volume*/
                case eUnitConvertionFormat.F: return Convert(val, 0, 1);
                case eUnitConvertionFormat.LF: return Convert(val, 1, 1);
                // Force per length: from kN/m to kN/mm the metre-to-millimetre rate 1000 is raised
                // to -1, giving a factor of 0.001.
                case eUnitConvertionFormat.F_L: return Convert(val, -1, 1);
                case eUnitConvertionFormat.F_L2: return Convert(val, -2, 1);
                case eUnitConvertionFormat.F_L3: return Convert(val, -3, 1);
                // Goes through the exponent overload, so with power 1 it scales by the degree size
                // only: with Celsius to Fahrenheit, 20 gives 36.
                case eUnitConvertionFormat.T: return Convert(val, 0.0, 0, 1);
                case eUnitConvertionFormat.T_L: return Convert(val, -1, 0, 1);
                case eUnitConvertionFormat.T_L2: return Convert(val, -2, 0, 1);
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Example: metre to millimetre with lengthPower 2 and forcePower 0 gives 1000² × 1 × 1 =
        /// 1e6 times val. A zero power turns that dimension's factor into 1.
        /// </summary>
        public static double Convert(double val, double lengthPower, double forcePower, double tempPower = 0)
        {
            var lengthRate = UnitsNet.UnitConverter.Convert(1, FromLength, ToLength);
            var lengthConverionRate = Math.Pow(lengthRate, lengthPower);
            var forceRate = UnitsNet.UnitConverter.Convert(1, FromForce, ToForce);
            var forceConverionRate = Math.Pow(forceRate, forcePower);

            var tempRate = DegreeRate(FromTemp, ToTemp);
            var tempConverionRate = Math.Pow(tempRate, tempPower);

            var convertValue = lengthConverionRate * forceConverionRate * tempConverionRate * val;

            return convertValue;
        }

        /// <summary>
        /// Power defaults to 1 for a plain length; 2 or 3 converts an area or a volume.
        /// </summary>
        public static double Convert(double val, UnitsNet.Units.LengthUnit fromUnit, UnitsNet.Units.LengthUnit toUnit, double power = 1)
        {
            var rate = UnitsNet.UnitConverter.Convert(1, fromUnit, toUnit);
            var convertionRate = Math.Pow(rate, power) * val;

            return convertionRate;
        }

        public static double Convert(double val, UnitsNet.Units.ForceUnit fromUnit, UnitsNet.Units.ForceUnit toUnit, double power = 1)
        {
            var rate = UnitsNet.UnitConverter.Convert(1, fromUnit, toUnit);
            var convertionRate = Math.Pow(rate, power) * val;

            return convertionRate;
        }

        public static double Convert(double val, UnitsNet.Units.TemperatureUnit fromUnit, UnitsNet.Units.TemperatureUnit toUnit, double power = 1)
        {
            // A temperature (power 1) is offset between the scales; other powers scale by the
            // size of one degree.
            if (power == 1)
                return UnitsNet.UnitConverter.Convert(val, fromUnit, toUnit);
            var rate = DegreeRate(fromUnit, toUnit);
            var convertionRate = Math.Pow(rate, power) * val;

            return convertionRate;
        }

        /// <summary>
        /// Same product as the exponent overload but with explicit units, so it does not depend on
        /// the shared fields.
        /// </summary>
        public static double Convert(double val, UnitsNet.Units.LengthUnit fromLengthUnit, UnitsNet.Units.LengthUnit toLengthUnit, double powerLength, UnitsNet.Units.ForceUnit fromForceUnit, UnitsNet.Units.ForceUnit toForceUnit, double powerForce)
        {
            var lengthRate = UnitsNet.UnitConverter.Convert(1, fromLengthUnit, toLengthUnit);
            var lengthConverionRate = Math.Pow(lengthRate, powerLength);
            var forceRate = UnitsNet.UnitConverter.Convert(1, fromForceUnit, toForceUnit);
            var forceConverionRate = Math.Pow(forceRate, powerForce);
            var convertionRate = lengthConverionRate * forceConverionRate * val;

            return convertionRate;
        }

        /// <summary>
        /// Adds a temperature factor taken from DegreeRate, so a power of 1 here also scales
        /// without the scales' offset.
        /// </summary>
        public static double Convert(double val, UnitsNet.Units.LengthUnit fromLengthUnit, UnitsNet.Units.LengthUnit toLengthUnit, double powerLength, UnitsNet.Units.ForceUnit fromForceUnit, UnitsNet.Units.ForceUnit toForceUnit, double powerForce, UnitsNet.Units.TemperatureUnit fromTempUnit, UnitsNet.Units.TemperatureUnit toTempUnit, double tempPower)
        {
            var lengthRate = UnitsNet.UnitConverter.Convert(1, fromLengthUnit, toLengthUnit);
            var lengthConverionRate = Math.Pow(lengthRate, powerLength);
            var forceRate = UnitsNet.UnitConverter.Convert(1, fromForceUnit, toForceUnit);
            var forceConverionRate = Math.Pow(forceRate, powerForce);
            var tempRate = DegreeRate(fromTempUnit, toTempUnit);
            var tempConverionRate = Math.Pow(tempRate, tempPower);
            var convertionRate = lengthConverionRate * forceConverionRate * tempConverionRate * val;

            return convertionRate;
        }

        /// <summary>
        /// The size of one degree of fromUnit in toUnit: the scales' offset is taken out, so
        /// Celsius to Fahrenheit gives 1.8, not 33.8.
        /// </summary>
        private static double DegreeRate(TemperatureUnit fromUnit, TemperatureUnit toUnit)
        {
            return UnitsNet.UnitConverter.Convert(1, fromUnit, toUnit) - UnitsNet.UnitConverter.Convert(0, fromUnit, toUnit);
        }
    }
}
