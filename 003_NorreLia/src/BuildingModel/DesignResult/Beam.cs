/*
 * Holds the design outcome for one beam: five required reinforcement quantities, each with its own
 * load case and load combination, plus error and warning text. The constructor starts every
 * quantity at NaN. ConvertUnits later rewrites the five quantities in place through UnitConverter
 * and leaves the load cases, combinations and messages as they are.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Runtime.CompilerServices;

namespace BuildingModel.DesignResult
{
    public class Beam : IUnitConvertible<Beam>
    {
        #region Properties

        /// <summary>
        /// Each reinforcement result has its own load case and combination pair. These are plain
        /// references set by the caller, and nothing checks them against the matching quantity.
        /// </summary>
        public ILoadCase AsTopLoadCase { get => _asTopLoadCase; set => _asTopLoadCase = value; }
        public LoadCombination AsTopCombo { get => _asTopCombo; set => _asTopCombo = value; }

        public ILoadCase AsBotLoadCase { get => _asBotLoadCase; set => _asBotLoadCase = value; }
        public LoadCombination AsBotCombo { get => _asBotCombo; set => _asBotCombo = value; }

        public ILoadCase ShearLoadCase { get => _shearLoadCase; set => _shearLoadCase = value; }
        public LoadCombination ShearCombo { get => _shearCombo; set => _shearCombo = value; }

        public ILoadCase TLongitudinalLoadCase { get => _tLongitudinalLoadCase; set => _tLongitudinalLoadCase = value; }
        public LoadCombination TLongitudinalCombo { get => _tLongitudinalCombo; set => _tLongitudinalCombo = value; }

        public ILoadCase TTorsionLoadCase { get => _tTorsionLoadCase; set => _tTorsionLoadCase = value; }
        public LoadCombination TTorsionCombo { get => _tTorsionCombo; set => _tTorsionCombo = value; }

        /// <summary>
        /// The five quantities start as NaN, so a value that was never assigned can be told apart
        /// from a computed zero by using double.IsNaN.
        /// </summary>
        public double AsBot { get => _asBot; set => _asBot = value; }
        public double AsTop { get => _asTop; set => _asTop = value; }
        public double ShearRebar { get => _shearRebar; set => _shearRebar = value; }
        public double TLongitudinalRebar { get => _tLongitudinalRebar; set => _tLongitudinalRebar = value; }
        public double TTorsionRebar { get => _tTorsionRebar; set => _tTorsionRebar = value; }
        public string ErrorMessage { get => _errorMessage; set => _errorMessage = value; }
        public string WarningMessage { get => _warningMessage; set => _warningMessage = value; }
		#endregion

		#region Fields
		private ILoadCase _asTopLoadCase;
		private LoadCombination _asTopCombo;

		private ILoadCase _asBotLoadCase;
		private LoadCombination _asBotCombo;

		private ILoadCase _shearLoadCase;
		private LoadCombination _shearCombo;

		private ILoadCase _tLongitudinalLoadCase;
		private LoadCombination _tLongitudinalCombo;

		private ILoadCase _tTorsionLoadCase;
		private LoadCombination _tTorsionCombo;

		private string _errorMessage;
		private string _warningMessage;

		private double _asBot;
		private double _asTop;
		private double _shearRebar;
		private double _tLongitudinalRebar;
		private double _tTorsionRebar;
		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="Beam"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public Beam()
		{
			// NaN rather than the default 0 marks a result as not yet set. A comparison with ==
			// NaN is always false, so callers must test with double.IsNaN.
			_asBot = double.NaN;
			_asTop = double.NaN;
			_shearRebar = double.NaN;
			_tLongitudinalRebar = double.NaN;
			_tTorsionRebar = double.NaN;
		}


		#endregion

		#region Public Methods

        /// <summary>
        /// Converts all five quantities with the same L2 format. Nothing records that a conversion
        /// ran, so a second call sends already converted values through UnitConverter again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void ConvertUnits()
		{
            AsBot = UnitConverter.Convert(AsBot, eUnitConvertionFormat.L2);
            AsTop = UnitConverter.Convert(AsTop, eUnitConvertionFormat.L2);
            ShearRebar = UnitConverter.Convert(ShearRebar, eUnitConvertionFormat.L2);
            TLongitudinalRebar = UnitConverter.Convert(TLongitudinalRebar, eUnitConvertionFormat.L2);
            TTorsionRebar = UnitConverter.Convert(TTorsionRebar, eUnitConvertionFormat.L2);
        }

        #endregion
    }
}
