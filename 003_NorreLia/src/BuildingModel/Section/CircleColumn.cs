/*
 * Models a solid round concrete column whose geometry is fully described by its diameter. Area,
 * radius, second moment of area, weight per length and the concrete shear term are all computed on
 * each read from Diameter and the inherited Material, so none of them goes stale when the diameter
 * changes. Equality with another round column compares size, design type, material name and rebar
 * layout, while ordering goes by name only. Unit conversion rescales the diameter and forwards to
 * whichever rebar pattern type is attached.
 */
using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.UnitConvertion;
using System;
using UnitsNet.Units;
using MyMath = System.Math;

namespace BuildingModel.Section
{
    public class CircleColumn : Column, IFrameSection, IComparable
    {
        private double _diameter;

        public double Diameter { get => _diameter; set => _diameter = value; }
        public double Area => MyMath.PI*Radius*Radius;
        public double Radius => Diameter/2.0;
        /// <summary>
        /// Material must be a Concrete: the `as` cast yields null for any other material and
        /// reading Fc then throws. Example: Diameter 400, fc 25 gives Area ≈ 125663.7, √2.5 ≈
        /// 1.581, so Vc ≈ 0.13·1.581·125663.7·100/10 ≈ 258304.
        /// </summary>
        public double Vc
        {
            get
            {
                var fc = (this.Material as Concrete).Fc;
                var Area = this.Area;
                // 0.13·√(fc/10)·Area·100, and the result is then divided by 10. The scale
                // factors follow the units of Fc and Area.
                var Vc = (0.13 * MyMath.Sqrt(fc/10) * Area*100);
                return Vc/10;
            }
        }
        /// <summary>
        /// A circle has the same extent in every direction, so the diameter is the largest
        /// dimension.
        /// </summary>
        public double BiggestDimension => Diameter;

        /// <summary>
        /// Diameters are compared with exact double equality, and materials only by Name. The rebar
        /// patterns must both be rectangle patterns or both be circle patterns and match; any other
        /// pairing, including two null patterns, makes the columns differ.
        /// </summary>
        public bool IsSameAs(CircleColumn other)
        {
            if (Diameter != other.Diameter)
                return false;

            if (ReinforcementType != other.ReinforcementType)
                return false;

            if (this.Material.Name != other.Material.Name)
                return false;

            if (this.RebarPattern is RectangleColumnRebarPattern && other.RebarPattern is RectangleColumnRebarPattern)
            {
                if (!(this.RebarPattern as RectangleColumnRebarPattern).IsSameAs(other.RebarPattern as RectangleColumnRebarPattern))
                    return false;
            }
            else if (this.RebarPattern is CircleColumnRebarPattern && other.RebarPattern is CircleColumnRebarPattern)
            {
                if (!(this.RebarPattern as CircleColumnRebarPattern).IsSameAs(other.RebarPattern as CircleColumnRebarPattern))
                    return false;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Orders by Name only. A non-null argument that is not an IFrameSection throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object other)
        {
            var v = (IFrameSection)other;
            return this.Name.CompareTo(v.Name);
        }

        /// <summary>
        /// Only Diameter is stored, so Area, Ig and the other derived values follow it without
        /// being converted themselves. A pattern of any other type, or none, is left unconverted.
        /// </summary>
        public void ConvertUnits()
        {
            Diameter = UnitConverter.Convert(Diameter, 1, 0, 0);

            if (this.RebarPattern is BeamRebarPattern)
                (this.RebarPattern as BeamRebarPattern).ConvertUnits();
            else if (this.RebarPattern is RectangleColumnRebarPattern)
                (this.RebarPattern as RectangleColumnRebarPattern).ConvertUnits();
            else if (this.RebarPattern is CircleColumnRebarPattern)
                (this.RebarPattern as CircleColumnRebarPattern).ConvertUnits();
        }

        public void ConvertUnits(LengthUnit fromLengthUnit, LengthUnit toLengthUnit, ForceUnit fromForceUnit, ForceUnit toForceUnit, TemperatureUnit fromTempUnit, TemperatureUnit toTempUnit)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Non-concrete materials give 0 rather than a weight. Example: weight per volume 24 and
        /// Area 0.125 give 3.
        /// </summary>
        public double WeightPerUnitLength
        {
            get
            {
                if (!(this.Material is Concrete))
                    return 0;

                Concrete concrete = this.Material as Concrete;
                double area = this.Area;
                return concrete.WeightPerUnitVolume * area;
            }
        }

        /// <summary>
        /// πr⁴/4 for a solid circle; Diameter 2 gives r = 1 and Ig ≈ 0.785.
        /// </summary>
        public double Ig
        {
            get
            {
                var r = Diameter / 2;
                var Ig = MyMath.PI * (MyMath.Pow(r, 4)) / 4;
                return Ig;
            }
        }


    }
}
