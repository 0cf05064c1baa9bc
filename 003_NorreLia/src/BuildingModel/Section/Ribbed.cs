/*
 * Stores the geometry of a ribbed slab section: overall depth, slab thickness, stem widths at top
 * and bottom, rib spacing and rib direction. It also holds a name, a modeling type and property
 * modifiers, all as plain get/set storage with no checks. Thickness reports only the slab
 * thickness. CompareTo orders sections by name against any IAreaSection. ConvertUnits rescales the
 * five length values in place through UnitConverter and leaves the name, enums and modifiers as
 * they are.
 */
using BuildingModel.Material;
using BuildingModel.UnitConvertion;

namespace BuildingModel.Section
{
    /// <summary>
    /// #field : Name
    /// #field : ModelingType
    /// #field : OverallDepth
    /// </summary>
    public class Ribbed : IAreaSection, System.IComparable
    {
        #region Fields
        private string _name;

        private sAreaPropertyModifiers _propertyModifiers;

        private double _overalDepth;

        private eSlabModelingType _modelingType;

        private double _slabThickness;
        private double _stemWidthAtTop;
        private double _stemWidthAtBottom;
        private double _ribSpacing;
        private eRibDirection _ribDirection;
        #endregion
        #region Properties
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public sAreaPropertyModifiers PropertyModifiers
        {
            get => _propertyModifiers;
            set => _propertyModifiers = value;
        }

        /// <summary>
        /// Chiều cao dầm, có đơn vị [<raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>]
        /// </summary>
        public double OveralDepth
        {
            get => _overalDepth;
            set => _overalDepth = value;
        }
        /// <summary>
        /// Select Model For Slab
        /// </summary>
        public eSlabModelingType ModelingType
        {
            get => _modelingType;
            set => _modelingType = value;
        }
        public double SlabThickness
        {
            get => _slabThickness;
            set => _slabThickness = value;
        }
        /// <summary>
        /// Stem Width at Top [<raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>]
        /// </summary>
        public double StemWidthAtTop
        {
            get => _stemWidthAtTop;
            set => _stemWidthAtTop = value;
        }
        /// <summary>
        /// Stem Width at Bottom [<raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>]
        /// </summary>
        public double StemWidthAtBottom
        {
            get => _stemWidthAtBottom;
            set => _stemWidthAtBottom = value;
        }
        /// <summary>
        /// Rib Spacing [<raw-latex>\text{in}</raw-latex> hoặc <raw-latex>\text{cm}</raw-latex>]
        /// </summary>
        public double RibSpacing
        {
            get => _ribSpacing;
            set => _ribSpacing = value;
        }
        /// <summary>
        /// Rib Direction
        /// </summary>
        public eRibDirection RibDirection
        {
            get => _ribDirection;
            set => _ribDirection = value;
        }
        /// <summary>
        /// Read-only and backed by _slabThickness, so it is the topping thickness, not OveralDepth;
        /// change it through SlabThickness.
        /// </summary>
        public double Thickness => _slabThickness;
        #endregion
        #region Methods

        /// <summary>
        /// The cast accepts any IAreaSection, so ribbed and other area sections sort together by
        /// name. An argument of another type throws InvalidCastException, and a null Name on either
        /// side throws NullReferenceException.
        /// </summary>
        public int CompareTo(object other)
        {
            var t = (IAreaSection)other;
            return Name.CompareTo(t.Name);
        }

        /// <summary>
        /// Each value is overwritten with its converted result, so a second call converts the
        /// already converted numbers again.
        /// </summary>
        public void ConvertUnits()
        {
            OveralDepth = UnitConverter.Convert(OveralDepth, eUnitConvertionFormat.L);
            SlabThickness = UnitConverter.Convert(SlabThickness, eUnitConvertionFormat.L);
            StemWidthAtTop = UnitConverter.Convert(StemWidthAtTop, eUnitConvertionFormat.L);
            StemWidthAtBottom = UnitConverter.Convert(StemWidthAtBottom, eUnitConvertionFormat.L);
            RibSpacing = UnitConverter.Convert(RibSpacing, eUnitConvertionFormat.L);
        }

        /// <summary>
        /// Returns the bare name, or null if none was set, without the type name that Slab and
        /// SDSection append.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }

        #endregion

        #region Constructors
        public Ribbed()
        {
        }
        #endregion
    }
}
