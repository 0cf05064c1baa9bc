/*
 * Models a rectangular frame section from Width and Depth plus a material, property modifiers, a
 * beam rebar pattern and two rebar materials. Area, Perimeter, BiggestDimension and Ig are
 * recomputed from the current dimensions on every read. Vc, Tcr and WeightPerUnitLength also read
 * the concrete material, and Tcr is built on Vc. ConvertUnits rescales both dimensions and
 * forwards to the rebar pattern, so every derived value follows the converted sizes.
 */
using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.UnitConvertion;
using System;
using UnitsNet.Units;

namespace BuildingModel.Section
{
    /// <summary>
    /// Contains rectangular beam elements.
    /// </summary>
    public class RectangleBeam : IFrameSection, System.IComparable
    {
        #region Private Variables

        private string _name;
        private double _width;
        private double _depth;
        private IMaterial _material;
        private sFramePropertyModifiers _propertyModifiers;
        private BeamRebarPattern _rebarPattern;
        private BuildingModel.Material.Rebar _rebarMaterialLong;
        private BuildingModel.Material.Rebar _rebarMaterialConf;

        #endregion

        #region Public Variables

        public string Name { get => _name; set => _name = value; }
        public double Width { get => _width; set => _width = value; }
        public double Depth { get => _depth; set => _depth = value; }
        public IMaterial Material { get => _material; set => _material = value; }
        public sFramePropertyModifiers PropertyModifiers { get => _propertyModifiers; set => _propertyModifiers = value; }
        public BeamRebarPattern RebarPattern { get => _rebarPattern; set => _rebarPattern = value; }
        public BuildingModel.Material.Rebar RebarMaterialLong { get => _rebarMaterialLong; set => _rebarMaterialLong = value; }
        public BuildingModel.Material.Rebar RebarMaterialConf { get => _rebarMaterialConf; set => _rebarMaterialConf = value; }

        public double Area => Width * Depth;
        public double Perimeter => 2 * (Width + Depth);

        /// <summary>
        /// Düz çekme dayanımı N/mm2
        /// </summary>
        public double Vc
        {
            // Requires a Concrete material, because the as-cast yields null otherwise and reading
            // Fc then throws. The factors reduce to 1.3 * sqrt(fck / 10) * Area. For example, fck
            // = 25 and Area = 0.12 give sqrt(2.5) = 1.5811 and 0.13 * 1.5811 * 0.12 * 100 =
            // 2.4666, which divided by 10 returns 0.2467.
            get
            {
                //kN
                double fck = (Material as BuildingModel.Material.Concrete).Fc;
                double Aw = Area;
                double Vc = 0.13 * Math.Sqrt(fck / 10d) * Aw * 100;

                return Vc / 10;
            }
        }
        public double Tcr
        {
            // Here a is Area * 100, pu is Perimeter * 10 and Vcp is Vc * 10, with ksi fixed at
            // 1.0, so the result equals 190 * Area² * Vc / Perimeter. For Width 0.3 and Depth 0.4,
            // a = 12, pu = 14 and Vcp = 2.4666, so 144 / 14 * 1.9 * 2.4666 = 48.20, and dividing
            // by 100 gives 0.482. Zero width and depth give 0 / 0, which is NaN.
            get
            {
                double a = Area * 100;
                double pu = (Width + Depth) * 2 * 10;
                double ksi = 1.0;
                double Vcp = Vc * 10;

                double Tcr = (a * a / pu) * 1.9 * ksi * Vcp;

                return Tcr / 100;
            }
        }
        public double BiggestDimension
        {
            get
            {
                return Math.Max(Width, Depth);
            }
        }

        /// <summary>
        /// Width and Depth are compared exactly, so values that differ only after a unit conversion
        /// count as different; materials are compared by name, and rebar patterns only for concrete.
        /// </summary>
        public bool IsSameAs(RectangleBeam other)
        {
            //1. section depth must be same
            if (Depth != other.Depth || Width != other.Width)
                return false;

            //2. Material must be same; a section that is not concrete has no rebar pattern to compare.
            if (Material?.Name != other.Material?.Name)
                return false;
            // Equal names include both materials being null, which also returns true here. When
            // both materials are concrete, the check below dereferences RebarPattern, so it must
            // then be non-null. A null other throws at the first dimension comparison.
            if (!(Material is Concrete) || !(other.Material is Concrete))
                return true;

            //3. Rebar pattern must be same
            if (!RebarPattern.IsSameAs(other.RebarPattern))
                return false;

            return true;
        }

        /// <summary>
        /// On 3D element without load
        /// </summary>
        public double WeightPerUnitLength
        {
            // Unit weight times area, so 25 * 0.12 gives 3.0. A non-concrete or null material
            // gives 0, and PropertyModifiers.Weight is not applied.
            get
            {
                if (!(Material is Concrete))
                    return 0.0;

                double gamma = (Material as Concrete).WeightPerUnitVolume;
                double area = Area;

                return gamma * area;
            }
        }

        /// <summary>
        /// I22
        /// </summary>
        public double Ig
        {
            // Depth is the cubed dimension, so Width 0.3 and Depth 0.4 give 0.3 * 0.064 / 12 =
            // 0.0016.
            get
            {
                double bw = Width;
                double h = Depth;
                return bw * Math.Pow(h, 3) / 12;
            }
        }

        #endregion

        #region Method

        public double GetCrackWidth(eEnvironmentCondition condition)
        {
            return 0.0;
        }

        #endregion

        #region Overrides

        public override string ToString()
        {
            return _name + " " + base.ToString();
        }
        #endregion

        #region Constructor

        public RectangleBeam()
        {
            // All modifiers start at 1.0, so section properties are used unscaled. Name, material
            // and rebar pattern stay null until assigned.
            _propertyModifiers = new sFramePropertyModifiers
            {
                Area = 1.0,
                As2 = 1.0,
                As3 = 1.0,
                I22 = 1.0,
                I33 = 1.0,
                Mass = 1.0,
                Torsion = 1.0,
                Weight = 1.0,
            };
        }

        public int CompareTo(object other)
        {
            IFrameSection otherf = (IFrameSection)other;

            return this.Name.CompareTo(otherf.Name);
        }

        #endregion

        #region IUnitConvertible Members

        public void ConvertUnits()
        {
            //Convert lengths
            Width = UnitConverter.Convert(Width, eUnitConvertionFormat.L);
            Depth = UnitConverter.Convert(Depth, eUnitConvertionFormat.L);
            // Null-conditional because the constructor creates no rebar pattern.
            RebarPattern?.ConvertUnits();
        }

        #endregion
    }
}
