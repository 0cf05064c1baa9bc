/*
 * Carries one punching-shear check result as settable values: a text status, a ratio, stud layout
 * counts, the governing Combo, two strength values, paired values ending in 2 and 3, Vu, depth,
 * perimeter and a location. Nothing is derived inside, so Ratio is not computed from the strengths
 * or from Vu. Whoever fills the object must keep these values consistent. After construction the
 * status string is null, every double is 0, and Comb and Location hold the defaults of their
 * types.
 */
using BuildingModel.FoundationModel.Loads;
using System.Runtime.CompilerServices;

namespace BuildingModel.FoundationModel.DesignResults
{
    public class PunchingShear
    {
        /// <summary>
        /// Null until set, so code that compares, formats or prints Status has to allow for a
        /// missing value.
        /// </summary>
        private string _status;
        private double _ratio;
        /// <summary>
        /// The rail count and studs per rail are doubles. A fractional value such as 2.5 is kept
        /// exactly as assigned; nothing rounds it or multiplies the two.
        /// </summary>
        private double _numberRails;
        private double _studPerRail;
        private Combo _comb;
        private double _shearStrengthMax;
        private double _shearStrengthCapacity;
        /// <summary>
        /// Each pair ending in 2 and 3 (GammaV, Mu, UnbalMu) is stored on its own. Setting one
        /// member of a pair never touches the other, and the pairs are not linked to one another.
        /// </summary>
        private double _gammaV2;
        private double _gammaV3;
        private double _mu2;
        private double _mu3;
        private double _vu;
        private double _unbalMu2;
        private double _unbalMu3;
        private double _depth;
        private double _perimeter;
        private eInteriorExterior _location;

        /// <summary>
        /// All accessors are marked NoInlining, so each access is a real method call. Each one is
        /// still only a field read or write.
        /// </summary>
        public string Status { [MethodImpl(MethodImplOptions.NoInlining)] get => _status; [MethodImpl(MethodImplOptions.NoInlining)] set => _status = value; }
        public double Ratio { [MethodImpl(MethodImplOptions.NoInlining)] get => _ratio; [MethodImpl(MethodImplOptions.NoInlining)] set => _ratio = value; }
        public double NumberRails { [MethodImpl(MethodImplOptions.NoInlining)] get => _numberRails; [MethodImpl(MethodImplOptions.NoInlining)] set => _numberRails = value; }
        public double StudPerRail { [MethodImpl(MethodImplOptions.NoInlining)] get => _studPerRail; [MethodImpl(MethodImplOptions.NoInlining)] set => _studPerRail = value; }
        public Combo Comb { [MethodImpl(MethodImplOptions.NoInlining)] get => _comb; [MethodImpl(MethodImplOptions.NoInlining)] set => _comb = value; }
        public double ShearStrengthMax { [MethodImpl(MethodImplOptions.NoInlining)] get => _shearStrengthMax; [MethodImpl(MethodImplOptions.NoInlining)] set => _shearStrengthMax = value; }
        public double ShearStrengthCapacity { [MethodImpl(MethodImplOptions.NoInlining)] get => _shearStrengthCapacity; [MethodImpl(MethodImplOptions.NoInlining)] set => _shearStrengthCapacity = value; }
        public double GammaV2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _gammaV2; [MethodImpl(MethodImplOptions.NoInlining)] set => _gammaV2 = value; }
        public double GammaV3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _gammaV3; [MethodImpl(MethodImplOptions.NoInlining)] set => _gammaV3 = value; }
        public double Mu2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _mu2; [MethodImpl(MethodImplOptions.NoInlining)] set => _mu2 = value; }
        public double Mu3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _mu3; [MethodImpl(MethodImplOptions.NoInlining)] set => _mu3 = value; }
        public double Vu { [MethodImpl(MethodImplOptions.NoInlining)] get => _vu; [MethodImpl(MethodImplOptions.NoInlining)] set => _vu = value; }
        public double UnbalMu2 { [MethodImpl(MethodImplOptions.NoInlining)] get => _unbalMu2; [MethodImpl(MethodImplOptions.NoInlining)] set => _unbalMu2 = value; }
        public double UnbalMu3 { [MethodImpl(MethodImplOptions.NoInlining)] get => _unbalMu3; [MethodImpl(MethodImplOptions.NoInlining)] set => _unbalMu3 = value; }
        public double Depth { [MethodImpl(MethodImplOptions.NoInlining)] get => _depth; [MethodImpl(MethodImplOptions.NoInlining)] set => _depth = value; }
        public double Perimeter { [MethodImpl(MethodImplOptions.NoInlining)] get => _perimeter; [MethodImpl(MethodImplOptions.NoInlining)] set => _perimeter = value; }
        public eInteriorExterior Location { [MethodImpl(MethodImplOptions.NoInlining)] get => _location; [MethodImpl(MethodImplOptions.NoInlining)] set => _location = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PunchingShear()
        {
        }
    }

}
