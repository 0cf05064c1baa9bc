using System.Diagnostics;
using UnitsNet.Units;

namespace BuildingModel.Assignments
{
    /// <summary>
    /// Base units describe how model data is stored and current units describe what the user sees.
    /// Both pairs start equal, so no conversion happens until one side is changed.
    /// </summary>
    public class ControlParameters
    {
        #region Attributes
        #region BaseParameters
        /// <summary>The unit kind which has been used in saving the model data
        /// using UnitsNet library to convert units between the current and the base model</summary>
        private LengthUnit baseLengthUnit = LengthUnit.Meter;
        /// <summary>The unit kind which has been used in saving the model data
        /// using UnitsNet library to convert units between the current and the base model</summary>
        private TemperatureUnit baseTemperatureUnit = TemperatureUnit.DegreeCelsius;
        /// <summary>The unit kind which has been used in saving the model data
        /// using UnitsNet library to convert units between the current and the base model</summary>
        private ForceUnit baseForceUnit = ForceUnit.Newton;

        #endregion

        #region CurrentParameters
        /// <summary>The unit kind which has been selected by the user
        /// using UnitsNet library to convert units between the current and the base model</summary>
        private LengthUnit currentLengthUnit = LengthUnit.Meter;
        /// <summary>The unit kind which has been selected by the user in the current model
        /// using UnitsNet library to convert units between the current and the base model</summary>
        private TemperatureUnit currentTemperatureUnit = TemperatureUnit.DegreeCelsius;
        /// <summary>The unit kind which has been selected by the user in the current model
        /// using UnitsNet library to convert units between the current and the base model</summary>
        private ForceUnit currentForceUnit = ForceUnit.Newton;
        /// <summary>The version of the model </summary>
        private string version;

        #endregion

        /// <summary>Defines the tolerance which is used in PointStorage to merge points
        /// if the distance between two points is smaller than this value, they will be merged</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double mergeTolerance = 1E-3;

        /// <summary>
        /// All six degrees of freedom default to true, so a model built with the parameterless
        /// constructor starts with every translation and rotation allowed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool uxDOF = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool uyDOF = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool uzDOF = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool rxDOF = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool ryDOF = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool rzDOF = true;

        /// <summary>
        /// Set only by the full constructor and never read or exposed here, so the units string
        /// passed in has no effect on the base or current unit fields.
        /// </summary>
        private string _units;
        #endregion

        #region Property

        /// <summary>The unit kind which has been used in saving the model data
        /// using UnitsNet library to convert units between the current and the base model</summary>
        public LengthUnit BaseLengthUnit { get => baseLengthUnit; set => baseLengthUnit = value; }

        /// <summary>The unit kind which has been used in saving the model data
        /// using UnitsNet library to convert units between the current and the base model</summary>
        public TemperatureUnit BaseTemperatureUnit { get => baseTemperatureUnit; set => baseTemperatureUnit = value; }

        /// <summary>The unit kind which has been used in saving the model data
        /// using UnitsNet library to convert units between the current and the base model</summary>
        public ForceUnit BaseForceUnit { get => baseForceUnit; set => baseForceUnit = value; }

        /// <summary>The unit kind which has been selected by the user
        /// using UnitsNet library to convert units between the current and the base model</summary>
        public LengthUnit CurrentLengthUnit { get => currentLengthUnit; set => currentLengthUnit = value; }

        /// <summary>The unit kind which has been selected by the user
        /// using UnitsNet library to convert units between the current and the base model</summary>
        public TemperatureUnit CurrentTemperatureUnit { get => currentTemperatureUnit; set => currentTemperatureUnit = value; }

        /// <summary>The unit kind which has been selected by the user
        /// using UnitsNet library to convert units between the current and the base model</summary>
        public ForceUnit CurrentForceUnit { get => currentForceUnit; set => currentForceUnit = value; }

        /// <summary>The version of the model </summary>
        public string Version { get => version; set => version = value; }

        /// <summary>Defines the tolerance which is used in PointStorage to merge points
        /// if the distance between two points is smaller than this value, they will be merged</summary>
        public double MergeTolerance { get => mergeTolerance; set => mergeTolerance = value; }


        public bool UXdof { get => uxDOF; set => uxDOF = value; }
        public bool UYdof { get => uyDOF; set => uyDOF = value; }
        public bool UZdof { get => uzDOF; set => uzDOF = value; }
        public bool RXdof { get => rxDOF; set => rxDOF = value; }
        public bool RYdof { get => ryDOF; set => ryDOF = value; }
        public bool RZdof { get => rzDOF; set => rzDOF = value; }
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves Version null and keeps the meter, Celsius and newton defaults with a 1E-3 merge
        /// tolerance, which is 1 mm when the base length unit is meter.
        /// </summary>
        public ControlParameters() { }

        public ControlParameters(
            string version,
            string units,
            double mergeTolerance,
            bool uxDOF,
            bool uyDOF,
            bool uzDOF,
            bool rxDOF,
            bool ryDOF,
            bool rzDOF)
        {
            // Assignments go through the properties, which set the fields directly with no checks,
            // so a zero or negative merge tolerance is stored as given.
            this.Version = version;
            this._units = units;
            // The tolerance is a plain number with no unit of its own, so it is read in whatever
            // length unit the points are stored in; changing the base length unit changes its
            // physical size.
            this.MergeTolerance = mergeTolerance;
            this.UXdof = uxDOF;
            this.UYdof = uyDOF;
            this.UZdof = uzDOF;
            this.RXdof = rxDOF;
            this.RYdof = ryDOF;
            this.RZdof = rzDOF;
        }
        #endregion
    }
}
