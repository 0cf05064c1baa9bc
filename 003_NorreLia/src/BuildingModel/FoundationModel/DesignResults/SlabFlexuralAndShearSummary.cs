/*
 * Condenses slab design results into one record per location and layer. The top, bottom and shear
 * parts each have a Combo, a moment or force, and an area, and there is one overall status. Unlike
 * SlabFlexuralAndShear it carries no minimum areas, axial force or coordinates, and nothing here
 * builds it from those records.
 */
using BuildingModel.FoundationModel.Loads;
using System.Runtime.CompilerServices;

namespace BuildingModel.FoundationModel.DesignResults
{
    public class SlabFlexuralAndShearSummary
    {
        /// <summary>
        /// Declared first as a field but exposed as the last property. The order of fields and
        /// properties has no effect on how values are stored or read.
        /// </summary>
        private eStartMiddleEnd _location;
        private Combo _topCombo;
        private double _topMoment;
        private double _topArea;
        private Combo _bottomCombo;
        private double _bottomMoment;
        private double _bottomArea;
        private Combo _shearCombo;
        private double _shearForce;
        private double _shearArea;
        /// <summary>
        /// Null until assigned. A summary whose parts are filled in still has no status unless one
        /// is set explicitly.
        /// </summary>
        private string _status;
        private eSafeSlabLayer _layer;

        /// <summary>
        /// Each accessor is marked NoInlining and only reads or writes its field. Until set, the
        /// Combos read as their default, the doubles as 0, and Layer and Location as their types'
        /// defaults.
        /// </summary>
        public Combo TopCombo { [MethodImpl(MethodImplOptions.NoInlining)] get => _topCombo; [MethodImpl(MethodImplOptions.NoInlining)] set => _topCombo = value; }
        public double TopMoment { [MethodImpl(MethodImplOptions.NoInlining)] get => _topMoment; [MethodImpl(MethodImplOptions.NoInlining)] set => _topMoment = value; }
        public double TopArea { [MethodImpl(MethodImplOptions.NoInlining)] get => _topArea; [MethodImpl(MethodImplOptions.NoInlining)] set => _topArea = value; }
        public Combo BottomCombo { [MethodImpl(MethodImplOptions.NoInlining)] get => _bottomCombo; [MethodImpl(MethodImplOptions.NoInlining)] set => _bottomCombo = value; }
        public double BottomMoment { [MethodImpl(MethodImplOptions.NoInlining)] get => _bottomMoment; [MethodImpl(MethodImplOptions.NoInlining)] set => _bottomMoment = value; }
        public double BottomArea { [MethodImpl(MethodImplOptions.NoInlining)] get => _bottomArea; [MethodImpl(MethodImplOptions.NoInlining)] set => _bottomArea = value; }
        public Combo ShearCombo { [MethodImpl(MethodImplOptions.NoInlining)] get => _shearCombo; [MethodImpl(MethodImplOptions.NoInlining)] set => _shearCombo = value; }
        public double ShearForce { [MethodImpl(MethodImplOptions.NoInlining)] get => _shearForce; [MethodImpl(MethodImplOptions.NoInlining)] set => _shearForce = value; }
        public double ShearArea { [MethodImpl(MethodImplOptions.NoInlining)] get => _shearArea; [MethodImpl(MethodImplOptions.NoInlining)] set => _shearArea = value; }
        public string Status { [MethodImpl(MethodImplOptions.NoInlining)] get => _status; [MethodImpl(MethodImplOptions.NoInlining)] set => _status = value; }
        public eSafeSlabLayer Layer { [MethodImpl(MethodImplOptions.NoInlining)] get => _layer; [MethodImpl(MethodImplOptions.NoInlining)] set => _layer = value; }
        public eStartMiddleEnd Location { [MethodImpl(MethodImplOptions.NoInlining)] get => _location; [MethodImpl(MethodImplOptions.NoInlining)] set => _location = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SlabFlexuralAndShearSummary()
        {
        }
    }

}
