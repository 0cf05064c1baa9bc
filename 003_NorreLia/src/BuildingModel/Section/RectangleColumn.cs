using BuildingModel.Material;
using BuildingModel.RebarPattern;
using BuildingModel.UnitConvertion;
using System;

namespace BuildingModel.Section
{
    /// <summary>
    /// #field : Width - Đơn vị sử dụng <raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>
    /// #field : Depth - Đơn vị sử dụng <raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>
    /// #field : RebarPattern - Loại thép sử dụng
    /// </summary>
    public class RectangleColumn : Column, IFrameSection, IComparable
    {
        #region Fields
        private double _width;
        private double _depth;
        #endregion
        #region Properties
        public double Width
        {
            get => _width;
            set => _width = value;
        }
        public double Depth
        {
            get => _depth;
            set => _depth = value;
        }
        public double Area
        {
            get { return Width * Depth; }
        }
        /// <summary>
        /// Capacity shear force of column
        /// </summary>
        public double Vc
        {
            get
            {
                // The "as" cast gives null when Material is not Concrete, so reading Fc then
                // throws. Unlike WeightPerUnitLength, this getter has no type check.
                double fc = (Material as Concrete).Fc;
                double Ac = Area;
                // Shear capacity is 0.13 times the square root of fc/10, times the area, times
                // 100, and the result is read as N. Dividing by 10 in the return turns it into
                // kgf. Example: fc 200 and area 900 give 0.13*4.472*900*100 ≈ 52,325, then
                // 5,232.
                double shearCap = 0.13 * Math.Sqrt(fc / 10) * Ac * 100; // N
                return shearCap / 10; // kgf
            }
        }
        #endregion
        #region Methods
        public int CompareTo(object other)
        {
            // The cast throws InvalidCastException when other is not an IFrameSection. The compare
            // throws when this Name is null.
            var t = (IFrameSection)other;
            return Name.CompareTo(t.Name);
        }

        /// <summary>
        /// The "new" modifier hides the base ConvertUnits instead of overriding it. A call made
        /// through a Column reference runs the base method, not this one.
        /// </summary>
        public new void ConvertUnits()
        {
            Width = UnitConverter.Convert(Width, eUnitConvertionFormat.L);
            Depth = UnitConverter.Convert(Depth, eUnitConvertionFormat.L);
            // Only the first matching pattern type is converted. A RebarPattern of any other type,
            // or a null one, is left in its current units.
            if (RebarPattern is BeamRebarPattern)
            {
                (RebarPattern as BeamRebarPattern).ConvertUnits();
            }
            else if (RebarPattern is RectangleColumnRebarPattern)
            {
                (RebarPattern as RectangleColumnRebarPattern).ConvertUnits();
            }
            else if (RebarPattern is CircleColumnRebarPattern)
            {
                (RebarPattern as CircleColumnRebarPattern).ConvertUnits();
            }
        }
        #endregion
        #region Constructors
        public RectangleColumn() : base()
        {
        }
        #endregion

        #region <SCALAR>

        #region <Self-weight>
        /// <summary>
        /// TCXDVN 356-2005 Cl. 4.1.5
        /// </summary>
        public double WeightPerUnitLength
        {
            get
            {
                // Non-concrete materials report zero self-weight rather than failing.
                if (Material is Concrete)
                {
                    double Qbt = (Material as Concrete).WeightPerUnitVolume;
                    double A = Area;
                    // The result is unit weight per volume times cross-section area, so it is
                    // weight per unit length in the same unit system.
                    return Qbt * A;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion

        #endregion
    }
}
