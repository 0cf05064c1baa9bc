/*
 * Holds the design outcome for one column: a PMM ratio, three reinforcement quantities, the load
 * case and combination for the PMM, major shear and minor shear checks, and error and warning
 * text. ConvertUnits rewrites the reinforcement quantities in place and leaves the ratio and all
 * references untouched.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Runtime.CompilerServices;

namespace BuildingModel.DesignResult
{
    public class Column : IUnitConvertible<Column>
    {
        #region Properties

        /// <summary>
        /// PmmRatio is left out of ConvertUnits, so it keeps whatever value was assigned.
        /// </summary>
        public double PmmRatio { get => _pmmRatio; set => _pmmRatio = value; }
        public double AsLongitudinalRebar { get => _asLongitudinalRebar; set => _asLongitudinalRebar = value; }
        public double ShearMajorRebar { get => _shearMajorRebar; set => _shearMajorRebar = value; }
        public double ShearMinorRebar { get => _shearMinorRebar; set => _shearMinorRebar = value; }

        /// <summary>
        /// The PMM check and each shear direction keep separate load case and combination
        /// references.
        /// </summary>
        public ILoadCase PmmLoadCase { get => _pmmLoadCase; set => _pmmLoadCase = value; }
        public ILoadCase ShearMajorLoadCase { get => _shearMajorLoadCase; set => _shearMajorLoadCase = value; }
        public ILoadCase ShearMinorLoadCase { get => _shearMinorLoadCase; set => _shearMinorLoadCase = value; }

        public LoadCombination PmmCombo { get => _pmmCombo; set => _pmmCombo = value; }
        public LoadCombination ShearMajorCombo { get => _shearMajorCombo; set => _shearMajorCombo = value; }
        public LoadCombination ShearMinorCombo { get => _shearMinorCombo; set => _shearMinorCombo = value; }

        public string ErrorMessage { get => _errorMessage; set => _errorMessage = value; }
        public string WarningMessage { get => _warningMessage; set => _warningMessage = value; }
		#endregion

		#region Fields
		/// <summary>
		/// Unlike the beam results, these fields get no NaN start value. An unset quantity reads as
		/// 0 and cannot be told apart from a computed zero.
		/// </summary>
		private double _pmmRatio;
		private double _asLongitudinalRebar;
		private double _shearMajorRebar;
		private double _shearMinorRebar;

		private ILoadCase _pmmLoadCase;
		private ILoadCase _shearMajorLoadCase;
		private ILoadCase _shearMinorLoadCase;

		private LoadCombination _pmmCombo;
		private LoadCombination _shearMajorCombo;
		private LoadCombination _shearMinorCombo;

		private string _errorMessage;
		private string _warningMessage;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="Column"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Column()
        {

        }

        #endregion

        #region Public Methods


        /// <summary>
        /// Each call converts the three reinforcement quantities with the L2 format. Calling it
        /// twice sends already converted values through UnitConverter again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertUnits()
        {
            AsLongitudinalRebar = UnitConverter.Convert(AsLongitudinalRebar, eUnitConvertionFormat.L2);
            ShearMajorRebar = UnitConverter.Convert(ShearMajorRebar, eUnitConvertionFormat.L2);
            ShearMinorRebar = UnitConverter.Convert(ShearMinorRebar, eUnitConvertionFormat.L2);
        }

        #endregion
    }
}
