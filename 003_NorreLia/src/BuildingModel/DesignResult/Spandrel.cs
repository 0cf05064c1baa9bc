/*
 * Holds spandrel design results as plain values: top and bottom flexural reinforcement with ratio,
 * governing combination and moment, vertical and horizontal shear areas with their combination and
 * shear, diagonal shear data, and warning and error text. Properties read and write their fields
 * with no checks. ConvertUnits rescales the dimensional numbers in place through UnitConverter,
 * choosing a format for each quantity, while the ratios, the Mandatory flag, the combinations and
 * the text stay as stored.
 */
using System;
using System.Text;
using BuildingModel.Loads;
using BuildingModel.Section;
using UnitsNet;
using BuildingModel.UnitConvertion;
using UnitConverter = BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.DesignResult
{
    public partial class Spandrel : IUnitConvertible<Spandrel>
    {
        /// <summary>
        /// The top flexural group holds an area, a ratio, a combination and a moment; only the area
        /// and the moment are converted.
        /// </summary>
        private double _topRebar;
        private double _topRebarRatio;
        private LoadCombination _topRebarCombo;
        private double _topDesignMoment;

        private double _bottomRebar;
        /// <summary>
        /// Backs BottomRebarRatio; callers reach it through the property name, not this field name.
        /// </summary>
        private double _bottomReabrRatio;
        private LoadCombination _bottomRebarCombo;
        private double _bottomDesignMoment;

        /// <summary>
        /// AvVertical and AvHorizontal share one combination and one design shear, held in
        /// _shearCombo and _designShear.
        /// </summary>
        private double _avVertical;
        private double _avHorizontal;
        /// <summary>
        /// A plain flag that is false until set and is never touched by conversion.
        /// </summary>
        private bool _mandatory;
        private LoadCombination _shearCombo;
        private double _designShear;

        /// <summary>
        /// The diagonal shear group is converted like the other shear data, with the area by L2 and
        /// the shear by F.
        /// </summary>
        private double _avDiag;
        private LoadCombination _diagShearCombo;
        private double _designShearDiag;

        private string _warnings;
        private string _errors;

        public double TopRebar{ get { return _topRebar; } set { _topRebar = value; } }
        public double TopRebarRatio { get { return _topRebarRatio; } set { _topRebarRatio = value; } }
        public LoadCombination TopRebarCombo { get { return _topRebarCombo; } set { _topRebarCombo = value; } }
        public double TopDesignMoment { get { return _topDesignMoment; } set { _topDesignMoment = value; } }

        public double BottomRebar { get { return _bottomRebar; } set { _bottomRebar = value; } }
        public double BottomRebarRatio { get { return _bottomReabrRatio; } set { _bottomReabrRatio = value; } }
        public LoadCombination BottomRebarCombo { get { return _bottomRebarCombo; } set { _bottomRebarCombo = value; } }
        public double BottomDesignMoment { get { return _bottomDesignMoment; } set { _bottomDesignMoment = value; } }

        public double AvVertical { get { return _avVertical; } set { _avVertical = value; } }
        public double AvHorizontal { get { return _avHorizontal; } set { _avHorizontal = value; } }
        public bool Mandatory { get { return _mandatory; } set { _mandatory = value; } }
        public LoadCombination ShearCombo { get { return _shearCombo; } set { _shearCombo = value; } }
        public double DesignShear { get { return _designShear; } set { _designShear = value; } }

        public double AvDiag { get { return _avDiag; } set { _avDiag = value; } }
        public LoadCombination DiagShearCombo { get { return _diagShearCombo; } set { _diagShearCombo = value; } }
        public double DesignShearDiag { get { return _designShearDiag; } set { _designShearDiag = value; } }

        public string Warnings { get { return _warnings; } set { _warnings = value; } }
        public string Errors { get { return _errors; } set { _errors = value; } }

        /// <summary>
        /// Converts every unit-bearing value in place with the format code passed for each one: L2
        /// for areas, LF for moments, F for shears. Values are overwritten, so a second call
        /// converts again from the already-converted numbers. For example, an area converted once
        /// with a factor of 2 would end up converted twice, at 4 times the original value.
        /// </summary>
        public void ConvertUnits()
        {
            // Reinforcement areas use the area format L2 and moments use LF; the order of these
            // assignments does not matter because each one reads and writes only its own property.
            TopRebar = UnitConverter.Convert(TopRebar,eUnitConvertionFormat.L2);
            TopDesignMoment = UnitConverter.Convert(TopDesignMoment, eUnitConvertionFormat.LF); 
            BottomRebar = UnitConverter.Convert(BottomRebar, eUnitConvertionFormat.L2);
            BottomDesignMoment = UnitConverter.Convert(BottomDesignMoment, eUnitConvertionFormat.LF);
            AvVertical = UnitConverter.Convert(AvVertical, eUnitConvertionFormat.L2);
            AvHorizontal = UnitConverter.Convert(AvHorizontal, eUnitConvertionFormat.L2);
            // The design shears are forces, so they are scaled by the force factor.
            DesignShear = UnitConverter.Convert(DesignShear, eUnitConvertionFormat.F);
            // AvDiag goes through the same area format as the other reinforcement areas.
            AvDiag = UnitConverter.Convert(AvDiag, eUnitConvertionFormat.L2);
            DesignShearDiag = UnitConverter.Convert(DesignShearDiag,eUnitConvertionFormat.F);
        }

        /// <summary>
        /// All numbers start at 0 and the text fields start null until a caller sets them.
        /// </summary>
        public Spandrel() : base() { }
    }
}
