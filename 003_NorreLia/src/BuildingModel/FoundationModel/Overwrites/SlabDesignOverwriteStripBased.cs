/*
 * Stores one strip-based slab design overwrite as settable properties with no logic or validation.
 * A new instance starts with Design false, a reduced live load factor of 0, IgnorePT true and
 * Material null until assigned.
 */
using BuildingModel.Material;

namespace BuildingModel.FoundationModel.Overwrites
{
    public class SlabDesignOverwriteStripBased
    {
        private eSafeSlabLayer _layer;
        private double _reducedLiveLoadFactor = 0.0;
        private bool _design;
        private eSafeSlabDesignStripType _designType;
        /// <summary>
        /// This is the only field here that starts true, so a caller that wants IgnorePT to read
        /// false must set it explicitly.
        /// </summary>
        private bool _ignorePT = true;
        private Rebar _material;

        #region Public Properties
        public eSafeSlabLayer Layer { get => _layer; set => _layer = value; }
        public double ReducedLiveLoadFactor { get => _reducedLiveLoadFactor; set => _reducedLiveLoadFactor = value; }
        public bool Design { get => _design; set => _design = value; }
        public eSafeSlabDesignStripType DesignType { get => _designType; set => _designType = value; }
        public bool IgnorePT { get => _ignorePT; set => _ignorePT = value; }
        public Rebar Material { get => _material; set => _material = value; }
        #endregion Public Properties

        #region Constructor
        public SlabDesignOverwriteStripBased() { }
        #endregion Constructor
    }
}
