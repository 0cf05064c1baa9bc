using System.Collections.Generic;
using BuildingModel.FoundationModel.Structure;
using BuildingModel.Structure;
using UnitsNet.Units;

namespace BuildingModel.Wrappers.CsiWrapper
{
    public partial class Wrapper
    {
        // Names of the longitudinal and confinement rebar materials of a version-9 model's
        // deck and wall sections, the names its slab sections take them by
        // (E2kFillWallSlabDeckProperties).
        private const string LongeLeg_M1 = "RB1";
        private const string LongeLeg_M2 = "RB2";

        // Backing fields of the properties declared in the other parts.
        private Building _building;
        private Foundation _foundation;
        private eSource _source;
        private string _version;
        private LengthUnit _e2kLengthUnit;
        private ForceUnit _e2kForceUnit;
        private TemperatureUnit _e2kTempUnit;
        private LengthUnit _accessOrApiLengthUnit;
        private ForceUnit _accessOrApiForceUnit;
        private TemperatureUnit _accessOrApiTempUnit;
        private List<eTable> _tablesFound = new List<eTable>();
        private Dictionary<eTable, eTableLevel> _tableLevels = new Dictionary<eTable, eTableLevel>();
    }
}
