/*
 * Records a slab design result at one point. For each of the top and bottom faces it holds a
 * governing Combo, a moment, an area and a minimum area. It also holds an axial force, a shear
 * Combo with its force and area, a status string, global X and Y coordinates, and a layer. Each
 * value is stored on its own, with no check that an area meets its minimum or that the point lies
 * in any particular range.
 */
using BuildingModel.FoundationModel.Loads;
using System.Runtime.CompilerServices;

namespace BuildingModel.FoundationModel.DesignResults
{
    public class SlabFlexuralAndShear
    {
        /// <summary>
        /// Top and bottom each keep their own Combo. The combination that governs the top can
        /// therefore differ from the one for the bottom or for shear.
        /// </summary>
        private Combo _fTopCombo;
        private double _fTopMoment;
        private double _fTopArea;
        /// <summary>
        /// The minimum area is held apart from the computed area, and this class does not take the
        /// larger of the two. A reader who needs the governing amount must compare FTopArea with
        /// FTopAMin, and FBottomArea with FBottomAMin.
        /// </summary>
        private double _fTopAMin;
        private Combo _fBottomCombo;
        private double _fBottomMoment;
        private double _fBottomArea;
        private double _fBottomAMin;
        private double _axialForce;
        private Combo _vCombo;
        private double _vForce;
        private double _vArea;
        private string _status;
        /// <summary>
        /// The coordinates are plain doubles with no unit attached. Two results at the same X and Y
        /// are neither merged nor detected here.
        /// </summary>
        private double _globalX;
        private double _globalY;
        private eSafeSlabLayer _layer;

        /// <summary>
        /// Each accessor is marked NoInlining and only reads or writes its field. A fresh instance
        /// has null Combos and status, 0 for every double, and the default Layer.
        /// </summary>
        public Combo FTopCombo { [MethodImpl(MethodImplOptions.NoInlining)] get => _fTopCombo; [MethodImpl(MethodImplOptions.NoInlining)] set => _fTopCombo = value; }
        public double FTopMoment { [MethodImpl(MethodImplOptions.NoInlining)] get => _fTopMoment; [MethodImpl(MethodImplOptions.NoInlining)] set => _fTopMoment = value; }
        public double FTopArea { [MethodImpl(MethodImplOptions.NoInlining)] get => _fTopArea; [MethodImpl(MethodImplOptions.NoInlining)] set => _fTopArea = value; }
        public double FTopAMin { [MethodImpl(MethodImplOptions.NoInlining)] get => _fTopAMin; [MethodImpl(MethodImplOptions.NoInlining)] set => _fTopAMin = value; }
        public Combo FBottomCombo { [MethodImpl(MethodImplOptions.NoInlining)] get => _fBottomCombo; [MethodImpl(MethodImplOptions.NoInlining)] set => _fBottomCombo = value; }
        public double FBottomMoment { [MethodImpl(MethodImplOptions.NoInlining)] get => _fBottomMoment; [MethodImpl(MethodImplOptions.NoInlining)] set => _fBottomMoment = value; }
        public double FBottomArea { [MethodImpl(MethodImplOptions.NoInlining)] get => _fBottomArea; [MethodImpl(MethodImplOptions.NoInlining)] set => _fBottomArea = value; }
        public double FBottomAMin { [MethodImpl(MethodImplOptions.NoInlining)] get => _fBottomAMin; [MethodImpl(MethodImplOptions.NoInlining)] set => _fBottomAMin = value; }
        public double AxialForce { [MethodImpl(MethodImplOptions.NoInlining)] get => _axialForce; [MethodImpl(MethodImplOptions.NoInlining)] set => _axialForce = value; }
        public Combo VCombo { [MethodImpl(MethodImplOptions.NoInlining)] get => _vCombo; [MethodImpl(MethodImplOptions.NoInlining)] set => _vCombo = value; }
        public double VForce { [MethodImpl(MethodImplOptions.NoInlining)] get => _vForce; [MethodImpl(MethodImplOptions.NoInlining)] set => _vForce = value; }
        public double VArea { [MethodImpl(MethodImplOptions.NoInlining)] get => _vArea; [MethodImpl(MethodImplOptions.NoInlining)] set => _vArea = value; }
        public string Status { [MethodImpl(MethodImplOptions.NoInlining)] get => _status; [MethodImpl(MethodImplOptions.NoInlining)] set => _status = value; }
        public double GlobalX { [MethodImpl(MethodImplOptions.NoInlining)] get => _globalX; [MethodImpl(MethodImplOptions.NoInlining)] set => _globalX = value; }
        public double GlobalY { [MethodImpl(MethodImplOptions.NoInlining)] get => _globalY; [MethodImpl(MethodImplOptions.NoInlining)] set => _globalY = value; }
        public eSafeSlabLayer Layer { [MethodImpl(MethodImplOptions.NoInlining)] get => _layer; [MethodImpl(MethodImplOptions.NoInlining)] set => _layer = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SlabFlexuralAndShear()
        {
        }
    }

}
