using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace BuildingModel.DesignResult
{
    /// <summary>
    /// Axial force, two shears, torsion and two bending moments for one load case or combination.
    /// </summary>
    public class FrameDesignForces : IUnitConvertible<FrameDesignForces>
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ILoadCase _loadCase;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LoadCombination _combo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _p;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _v2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _v3;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _t;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _m2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double _m3;

        #endregion

        #region Properties

		/// <summary>
		/// Gets or sets the load case for the forces.
		/// </summary>
        public ILoadCase LoadCase { get => _loadCase; set => _loadCase = value; }

		/// <summary>
		/// Gets or sets the load combination for the forces. Relates to the <see cref="LoadCase" />.
		/// </summary>
        public LoadCombination Combo { get => _combo; set => _combo = value; }

		/// <summary>
		/// Gets or sets the axial force. Positive in tension and negative in compression.
		/// </summary>
        public double P { get => _p; set => _p = value; }

		/// <summary>
		/// Gets or sets the major direction shear force.
		/// </summary>
        public double V2 { get => _v2; set => _v2 = value; }

		/// <summary>
		/// Gets or sets the minor direction shear force.
		/// </summary>
        public double V3 { get => _v3; set => _v3 = value; }

		/// <summary>
		/// Gets or sets the torsional moment.
		/// </summary>
        public double T { get => _t; set => _t = value; }

		/// <summary>
		/// Gets or sets the major direction moment.
		/// </summary>
        public double M2 { get => _m2; set => _m2 = value; }

		/// <summary>
		/// Gets or sets the minor direction moment.
		/// </summary>
        public double M3 { get => _m3; set => _m3 = value; }

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="FrameDesignForces"/>.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public FrameDesignForces()
        {
            
        }


		/// <summary>
		/// Creates a new instance of the <see cref="FrameDesignForces"/>.
		/// </summary>
		/// <param name="loadCase">The load case.</param>
		/// <param name="p">The axial force.</param>
		/// <param name="v2">The major shear force.</param>
		/// <param name="v3">The minor shear force.</param>
		/// <param name="t">The torsion moment.</param>
		/// <param name="m2">The major bending moment.</param>
		/// <param name="m3">The minor bending moment.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public FrameDesignForces(ILoadCase loadCase, double p, double v2, double v3, double t, double m2, double m3)
        {
            LoadCase = loadCase;
            // A combination is not passed to this constructor, so Combo starts null and must be
            // set afterwards if it is needed.
            Combo = null;
            P = p;
            V2 = v2;
            V3 = v3;
            T = t;
            M2 = m2;
            M3 = m3;
        }

        #endregion

        #region Public Methods

		/// <summary>
		/// Gets the force of a given type.
		/// </summary>
		/// <param name="forceType">Type of the force.</param>
		/// <returns>System.Double.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetValue(eForceType forceType)
        {
            // Every force type maps to one stored value.
            switch (forceType)
            {
                case eForceType.P:
                    return P;
                case eForceType.M2:
                    return M2;
                case eForceType.M3:
                    return M3;
                case eForceType.T:
                    return T;
                case eForceType.V2:
                    return V2;
                // Any value not listed, including one added to eForceType later, falls through to
                // V3 rather than throwing.
                case eForceType.V3:
                default:
                    return V3;
            }
        }

        /// <summary>
        /// Each call converts the current values again, so calling it twice converts them twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertUnits()
        {
            // P, V2 and V3 are forces and use the F format.
            P = UnitConverter.Convert(P, eUnitConvertionFormat.F);
            V2 = UnitConverter.Convert(V2, eUnitConvertionFormat.F);
            V3 = UnitConverter.Convert(V3, eUnitConvertionFormat.F);
            // T, M2 and M3 are moments and use the LF (length times force) format.
            T = UnitConverter.Convert(T, eUnitConvertionFormat.LF);
            M2 = UnitConverter.Convert(M2, eUnitConvertionFormat.LF);
            M3 = UnitConverter.Convert(M3, eUnitConvertionFormat.LF);
        }

        #endregion
    }
}
