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
        private Building eto;
        private Foundation etp;
        private eSource etq;
        private string etr;
        private LengthUnit ets;
        private ForceUnit ett;
        private TemperatureUnit etu;
        private LengthUnit etv;
        private ForceUnit etw;
        private TemperatureUnit etx;
        private List<eTable> ety = new List<eTable>();
        private Dictionary<eTable, eTableLevel> etz = new Dictionary<eTable, eTableLevel>();
    }
}
