/*
 * Stores the design outcome of one joint as plain data: a section, a status text, two pairs of
 * ratios (boundary condition and joint shear, each split into major and minor) with a load
 * combination recorded beside each ratio, and warning and error text. Every property only reads or
 * writes its own private field, with no checks or derived values, so a caller gets back exactly
 * what was assigned. The class joins unit conversion through IUnitConvertible<Joint>, but its
 * ConvertUnits is empty, so it can be called any number of times without effect. Each property,
 * field and accessor is marked to stay out of the debugger's variable views and to be stepped
 * over.
 */
using BuildingModel.Loads;
using BuildingModel.Section;
using BuildingModel.UnitConvertion;
using System.Diagnostics;
using UnitsNet;
using UnitsNet.Units;

namespace BuildingModel.DesignResult
{
    public partial class Joint : IUnitConvertible<Joint>
    {
        /// <summary>
        /// Leaves every field at its default: ratios 0.0, text properties null and DesignSection
        /// null, so a new joint reads as all zero until a caller fills it.
        /// </summary>
        public Joint()
        {
        }

        /// <summary>
        /// The ratios are unitless, so there is nothing to convert.
        /// </summary>
        public void ConvertUnits()
        {
        }

        /// <summary>
        /// No check is made on assignment, so null is accepted and readers must handle a joint that
        /// has no section.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IFrameSection DesignSection
        {
            // DebuggerHidden makes the debugger step over this accessor and ignore breakpoints
            // placed inside it; each accessor below carries the same attribute.
            [DebuggerHidden]
            get
            {
                return this._designSection;
            }
            [DebuggerHidden]
            set
            {
                this._designSection = value;
            }
        }

        /// <summary>
        /// Free text with no fixed set of values; it stays null until assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string Status
        {
            [DebuggerHidden]
            get
            {
                return this._status;
            }
            [DebuggerHidden]
            set
            {
                this._status = value;
            }
        }

        /// <summary>
        /// Set separately from BoundaryConditionMajorRatio, so nothing ties this combination to the
        /// ratio stored beside it; the caller has to keep the two in step.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LoadCombination BoundaryConditionMajorCombo
        {
            [DebuggerHidden]
            get
            {
                return this._boundaryConditionMajorCombo;
            }
            [DebuggerHidden]
            set
            {
                this._boundaryConditionMajorCombo = value;
            }
        }

        /// <summary>
        /// Stored as given with no range check, and ConvertUnits leaves it unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public double BoundaryConditionMajorRatio
        {
            [DebuggerHidden]
            get
            {
                return this._boundaryConditionMajorRatio;
            }
            [DebuggerHidden]
            set
            {
                this._boundaryConditionMajorRatio = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LoadCombination BoundaryConditionMinorCombo
        {
            [DebuggerHidden]
            get
            {
                return this._boundaryConditionMinorCombo;
            }
            [DebuggerHidden]
            set
            {
                this._boundaryConditionMinorCombo = value;
            }
        }

        /// <summary>
        /// Like the major ratio, it reads 0 until a caller sets it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public double BoundaryConditionMinorRatio
        {
            [DebuggerHidden]
            get
            {
                return this._boundaryConditionMinorRatio;
            }
            [DebuggerHidden]
            set
            {
                this._boundaryConditionMinorRatio = value;
            }
        }

        /// <summary>
        /// Pairs with JointShearMajorRatio in the same loose way as the boundary condition pair
        /// above.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LoadCombination JointShearMajorCombo
        {
            [DebuggerHidden]
            get
            {
                return this._jointShearMajorCombo;
            }
            [DebuggerHidden]
            set
            {
                this._jointShearMajorCombo = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public double JointShearMajorRatio
        {
            [DebuggerHidden]
            get
            {
                return this._jointShearMajorRatio;
            }
            [DebuggerHidden]
            set
            {
                this._jointShearMajorRatio = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LoadCombination JointShearMinorCombo
        {
            [DebuggerHidden]
            get
            {
                return this._jointShearMinorCombo;
            }
            [DebuggerHidden]
            set
            {
                this._jointShearMinorCombo = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public double JointShearMinorRatio
        {
            [DebuggerHidden]
            get
            {
                return this._jointShearMinorRatio;
            }
            [DebuggerHidden]
            set
            {
                this._jointShearMinorRatio = value;
            }
        }

        /// <summary>
        /// Null until assigned; the class never fills or clears it itself.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string WarningMessage
        {
            [DebuggerHidden]
            get
            {
                return this._warningMessage;
            }
            [DebuggerHidden]
            set
            {
                this._warningMessage = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string ErrorMessage
        {
            [DebuggerHidden]
            get
            {
                return this._errorMessage;
            }
            [DebuggerHidden]
            set
            {
                this._errorMessage = value;
            }
        }

        /// <summary>
        /// DebuggerBrowsable Never on the field as well as on the property means neither the value
        /// nor its backing field appears in the debugger's variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IFrameSection _designSection = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _status;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LoadCombination _boundaryConditionMajorCombo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _boundaryConditionMajorRatio;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LoadCombination _boundaryConditionMinorCombo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _boundaryConditionMinorRatio;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LoadCombination _jointShearMajorCombo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _jointShearMajorRatio;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LoadCombination _jointShearMinorCombo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _jointShearMinorRatio;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _warningMessage;

        /// <summary>
        /// Backs ErrorMessage and, like the other text fields, starts null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _errorMessage;
    }
}
