/*
 * MyRebar holds one reinforcing bar's inputs (label, material strengths, cover, detailing flags
 * and Eurocode factors) and computes its lap length, straight anchorage length, hooked anchorage
 * length and hook length. Bar diameter and area are not stored: each read looks the label up in
 * the "rebarDefinition" table kept in Options.Parameters. Each length method has a parameterless
 * overload that reads the global Options.CustomMode. In custom mode the result is read from the
 * first matching row of Options.CustomDevAndSpliceTable; otherwise the method switches on
 * Options.SelectedCode, builds a fresh provisions object and passes it the bar's current property
 * values. Nothing is cached, so every property should be set before a length method is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NorreLia.UserInterface;
using Options = NorreLia.UserInterface.Miscellaneous.Options;


namespace NorreLia.Civil
{
     /// <summary>
     /// Holds one bar's inputs and routes each length request either to the user-entered table or
     /// to the code provisions selected in Options; it keeps no computed results.
     /// </summary>
     class MyRebar
    {
        private string _symbol;
        private double _fy;
        private double _fc;
        private double _cover;
        private double _ktr;
        /// <summary>
        /// Multiplier handed to the code provisions together with the Simplified flag; the setter
        /// limits it to the range 1.0 to 2.5 inclusive.
        /// </summary>
        private double _simplifiedCoef;
        private double _totalAsArea;
        private double _distance;
        /// <summary>
        /// Chooses between the two hooked-anchorage formulas for Subject9_99 and ACI2019 in Ldh:
        /// true uses DecFactor, false uses Distance and TotalAsArea.
        /// </summary>
        private bool _customLdhModificationfactorsMode;
        private bool _simplified;
        private ReinforcementLocation _reinfLocation;
        private LightWeightConcrete _lightWeightConcrete;
        private EpoxyCoated _epoxyCoated;
        /// <summary>
        /// Reduction factor passed to the six-argument HookAnchorageLength in Ldh; its default is
        /// 0.7 and the setter rejects zero and below.
        /// </summary>
        private double _decFactor;
        private double _ldhLocationFactor;
        private double _ldhConfiningFactor;


        /// <summary>
        /// The fields from here to _hookedBarShapeFactor are read only by the Eurocode branches of
        /// the length methods; the ACI-style branches ignore them.
        /// </summary>
        private double _alphaCT;
        private BondCondition _bondCondition;
        private double _gammaC;
        private double _gammaS;
        private double _minCoverCD;
        /// <summary>
        /// Passed only to the Eurocode hooked anchorage calculation in Ldh.
        /// </summary>
        private double _hookedBarShapeFactor;

        /// <summary>
        /// Rows of bar data that BarSize and Area search by label: index 0 holds the label, index 1
        /// the size and index 2 the area. The list is rebuilt from Options on every read.
        /// </summary>
        public static List<ArrayList> RebarDefinitions
        {
            get
            {
                // The `as` cast gives null when the stored entry is not a Values instance, so the
                // getter returns an empty list instead of throwing; any later label lookup then
                // fails in BarSize or Area.
                Values definitions = Options.Parameters["rebarDefinition"] as Values;
                if (definitions != null) return definitions.ToList<ArrayList>();
                return new List<ArrayList>();
            }
        }

        public double AlphaCT
        {
            get { return _alphaCT; }
            set { _alphaCT = value; }
        }
        public Civil.BondCondition BondCondition
        {
            get { return _bondCondition; }
            set { _bondCondition = value; }
        }           
        public double GammaC
        {
            get { return _gammaC; }
            set { _gammaC = value; }
        }
        public double GammaS
        {
            get { return _gammaS; }
            set { _gammaS = value; }
        }
        public double MinCoverCD
        {
            get { return _minCoverCD; }
            set { _minCoverCD = value; }
        }
        public double HookedBarShapeFactor
        {
            get { return _hookedBarShapeFactor; }
            set { _hookedBarShapeFactor = value; }
        }


        public ReinforcementLocation ReinforcementLocation
        {
            get { return _reinfLocation; }
            set { _reinfLocation = value; }
        }
        public LightWeightConcrete LightWeightConcrete
        {
            get { return _lightWeightConcrete; }
            set { _lightWeightConcrete = value; }
        }
        public EpoxyCoated EpoxyCoated
        {
            get { return _epoxyCoated; }
            set { _epoxyCoated = value; }
        }
        public double LdhConfiningFactor
        {
            get { return _ldhConfiningFactor; }
            set { _ldhConfiningFactor = value; }
        }
        public double LdhLocationFactor
        {
            get { return _ldhLocationFactor; }
            set { _ldhLocationFactor = value; }
        }

        /// <summary>
        /// Yield strength passed to every code branch; zero is accepted and negative values throw.
        /// </summary>
        public double Fy
        {
            get { return _fy; }
            set
            {
                if (value >= 0) _fy = value;
                else throw new Exception("Fy must be positive.");
            }
        }
        /// <summary>
        /// Concrete strength passed to every code branch; zero is accepted and negative values
        /// throw.
        /// </summary>
        public double Fc
        {
            get { return _fc; }
            set
            {
                if (value >= 0) _fc = value;
                else throw new Exception("Fc must be positive.");
            }
        }
        /// <summary>
        /// Concrete cover used by the ACI-style overlap and anchorage calculations; the value must
        /// be strictly greater than zero.
        /// </summary>
        public double Cover
        {
            get { return _cover; }
            set
            {
                if (value > 0) _cover = value;
                else throw new Exception("Cover must be greater than 0.");
            }
        }
        /// <summary>
        /// Transverse reinforcement term for the overlap and anchorage calculations; zero is the
        /// default and is accepted, negative values throw.
        /// </summary>
        public double Ktr
        {
            get { return _ktr; }
            set
            {
                if (value >= 0) _ktr = value;
                else throw new Exception("Ktr must be greater than or equal 0.");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lable;
        /// <summary>
        /// Key that joins this bar to the rebarDefinition rows and to the BarLable column of the
        /// custom table; the comparison is an exact, case-sensitive string match.
        /// </summary>
        public string Lable
        {
            get => _lable;
            set => _lable = value;
        }
        /// <summary>
        /// Bounds are inclusive, so 1.0 and 2.5 are stored, while 0.99 or 2.6 throw. The single
        /// &amp; evaluates both comparisons, which gives the same result here.
        /// </summary>
        public double SimplifiedCoef
        {
            get { return _simplifiedCoef; }
            set
            {
                if (value >= 1.0 & value <= 2.5) _simplifiedCoef = value;
                else throw new Exception("Ktr must be greater than or equal 1.");
            }
        }
        /// <summary>
        /// Passed with SimplifiedCoef to the ACI-style overlap and anchorage calculations.
        /// </summary>
        public bool Simplified
        {
            get { return _simplified; }
            set { _simplified = value; }
        }
        public double DecFactor
        {
            get { return _decFactor; }
            set
            {
                if (value > 0) _decFactor = value;
                else throw new Exception("Decreasing factor must be greater than 0.");
            }
        }
        /// <summary>
        /// Finds the first definition whose first element, as text, equals Lable and converts its
        /// second element to double. An unknown label throws, so every non-custom length
        /// calculation that reads BarSize fails for an undefined bar.
        /// </summary>
        public double BarSize //مشخصات میلگرد
        {
            get
            {
                ArrayList definition = RebarDefinitions.Find(p => p[0].ToString() == this.Lable);
                if (definition != null) return Convert.ToDouble(definition[1]);
                else throw new Exception("Rebar " + this.Lable + " not defined.");
            }
        }

        /// <summary>
        /// Affects only Ldh under Subject9_99 and ACI2019. The default of false sends those two
        /// codes to the Distance and TotalAsArea formula.
        /// </summary>
        public bool CustomLdhModificationfactorsMode
        {
            get { return _customLdhModificationfactorsMode; }
            set { _customLdhModificationfactorsMode = value; }
        }
        /// <summary>
        /// Used only by Ldh under Subject9_99 or ACI2019 when CustomLdhModificationfactorsMode is
        /// false; zero is accepted and negative values throw.
        /// </summary>
        public double TotalAsArea
        {
            get { return _totalAsArea; }
            set
            {
                if (value >= 0) _totalAsArea = value;
                else throw new Exception("TotalAsArea cannot be negative.");
            }
        }
        /// <summary>
        /// Used together with TotalAsArea in that same Ldh case; zero is accepted and negative
        /// values throw.
        /// </summary>
        public double Distance
        {
            get { return _distance; }
            set
            {
                if (value >= 0) _distance = value;
                else throw new Exception("Distance cannot be negative.");
            }
        }
        public string BarName
        {
            get { return this.Lable; }
        }
        public string Symbol
        {
            get { return _symbol; }
            set
            {
                _symbol = value;
            }
        }
        /// <summary>
        /// Uses the same label lookup as BarSize but returns the third element of the matching
        /// definition; an undefined label throws.
        /// </summary>
        public double Area
        {
            get
            {
                ArrayList definition = RebarDefinitions.Find(p => p[0].ToString() == this.Lable);
                if (definition != null) return Convert.ToDouble(definition[2]);
                else throw new Exception("Rebar " + this.Lable + " not defined.");
            }
        }



        /// <summary>
        /// Writes the defaults straight to the fields, which skips the setter checks. Lable is
        /// assigned last. The other constructors chain back to this one, so these defaults are
        /// always in place before any validated setter runs.
        /// </summary>
        public MyRebar(string lable)
        {
            _symbol = "~";
            _fy = 4000;
            _fc = 210;
            _cover = 4;
            _ktr = 0;
            _simplifiedCoef = 1.5;
            _totalAsArea = 0.0;
            _distance = 0.0;
            _customLdhModificationfactorsMode = false;
            _simplified = true;
            _reinfLocation = ReinforcementLocation.Bottom;
            _lightWeightConcrete = LightWeightConcrete.Normal;
            _epoxyCoated = EpoxyCoated.UnCoated;
            _decFactor = 0.7;
            _ldhLocationFactor = 1.25;
            _ldhConfiningFactor = 1.0;

            this._alphaCT = 1.0;
            this._bondCondition = BondCondition.Good;
            this._gammaC = 1.50;
            this._gammaS = 1.15;
            this._minCoverCD = 4.0;
            this._hookedBarShapeFactor = 0.7;

            this.Lable = lable;
        }
        /// <summary>
        /// The chain runs the defaults first, then the Fy and Fc setters, then the location. An
        /// invalid fy or fc throws before the location is set.
        /// </summary>
        public MyRebar(string lable, ReinforcementLocation loc, double fy, double fc)
            : this(lable, fy, fc)
        {

            ReinforcementLocation = loc;
        }
        /// <summary>
        /// The decreasing factor goes through the DecFactor setter, so zero or a negative value
        /// throws after Fy and Fc are set.
        /// </summary>
        public MyRebar(string lable, double fy, double fc, double decreasingFactor)
            : this(lable, fy, fc)
        {

            this.DecFactor = decreasingFactor;
        }
        /// <summary>
        /// Fy and Fc go through their setters, so a negative strength throws after the defaults
        /// have been applied.
        /// </summary>
        public MyRebar(string lable, double fy, double fc)
            : this(lable)
        {
            this.Fy = fy;
            this.Fc = fc;
        }
        /// <summary>
        /// Distance and area are validated by their setters; this is the constructor to use for the
        /// Distance and TotalAsArea hooked anchorage formula.
        /// </summary>
        public MyRebar(string lable, double fy, double fc, double distance, double totalAsArea)
            : this(lable, fy, fc)
        {
            this.Distance = distance;
            this.TotalAsArea = totalAsArea;
        }

        /// <returns>Overlap Length</returns>
        public double Overlap()
        {
            // Reads Options.CustomMode at call time, so changing that global setting changes what
            // later calls return.
            return this.Overlap(Options.CustomMode);
        }
        /// <returns>Overlap Length</returns>
        public double Overlap(bool CustomMode)
        {
            // Stays 0.0 when no custom row matches the label, when the location is neither Top nor
            // Bottom, or when SelectedCode matches no case. A zero result therefore does not tell
            // these cases apart.
            double value = 0.0;
            if (CustomMode)
            {
                // Only the first matching row is used; any duplicate rows for the same label are
                // ignored.
                EnumerableRowCollection<DataRow> rows = Options.CustomDevAndSpliceTable.AsEnumerable().Where(p => (string)p["BarLable"] == this.Lable);
                if (rows.Count() > 0)
                {
                    // Top reads the OvTop column and Bottom reads OvBot. The (double) cast
                    // unboxes, so the cell must hold a double.
                    switch (this.ReinforcementLocation)
                    {
                        case ReinforcementLocation.Top:
                            value = (double)rows.ToArray<DataRow>()[0]["OvTop"];
                            break;
                        case ReinforcementLocation.Bottom:
                            value = (double)rows.ToArray<DataRow>()[0]["OvBot"];
                            break;
                    }
                }
                else value = 0.0;
            }
            else
            {
                // A new provisions object is created on every call, so no state carries over
                // between calls or between bars.
                ICodesProvisions provisions = null;
                switch (Options.SelectedCode)
                {
                    case Codes.ABA:
                        provisions = new ABA();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.Subject9:
                        provisions = new Subject9();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.Subject9_99:
                        provisions = new Subject9_99();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    // ACI95 and ACI02 both fall through to the ACI2002 provisions and give
                    // identical results.
                    case Codes.ACI95:
                    case Codes.ACI02:
                        provisions = new ACI2002();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI05:
                        provisions = new ACI2005();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI08:
                        provisions = new ACI2008();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI19:
                        provisions = new ACI2019();
                        value = provisions.OverlapLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    // Eurocode is reached through its own overload, which takes bond condition,
                    // AlphaCT, MinCoverCD and the partial factors instead of location, coating,
                    // Ktr and the simplified settings.
                    case Codes.Eurocode:
                        provisions = new Eurocode();
                        value = (provisions as Eurocode).OverlapLength(this.BarSize, this.Fy, this.Fc, this.BondCondition, this.AlphaCT,
                                    this.MinCoverCD, this.GammaC, this.GammaS);
                        break;
                }
            }
            return value;
        }
        /// <returns>Anchorage Length</returns>
        public double Ld()
        {
            return this.Ld(Options.CustomMode);
        }
        /// <returns>Anchorage Length</returns>
        public double Ld(bool CustomMode)
        {
            // Follows the same steps as Overlap(bool), but reads the AnchTop or AnchBot column in
            // custom mode and calls AnchorageLength on the provisions.
            double value = 0.0;
            if (CustomMode)
            {
                // Matches on BarLable exactly as Overlap does; with no row, the result falls back
                // to 0.0.
                EnumerableRowCollection<DataRow> rows = Options.CustomDevAndSpliceTable.AsEnumerable().Where(p => (string)p["BarLable"] == this.Lable);
                if (rows.Count() > 0)
                {
                    switch (this.ReinforcementLocation)
                    {
                        case Civil.ReinforcementLocation.Top:
                            value = (double)rows.ToArray<DataRow>()[0]["AnchTop"];
                            break;
                        case Civil.ReinforcementLocation.Bottom:
                            value = (double)rows.ToArray<DataRow>()[0]["AnchBot"];
                            break;
                    }
                }
                else value = 0.0;
            }
            else
            {
                // Each code gets a new provisions object, so results depend only on the properties
                // and Options at the time of the call.
                ICodesProvisions provisions = null;
                switch (Options.SelectedCode)
                {
                    case Codes.ABA:
                        provisions = new ABA();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.Subject9:
                        provisions = new Subject9();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.Subject9_99:
                        provisions = new Subject9_99();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI95:
                    case Codes.ACI02:
                        provisions = new ACI2002();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI05:
                        provisions = new ACI2005();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI08:
                        provisions = new ACI2008();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    case Codes.ACI19:
                        provisions = new ACI2019();
                        value = provisions.AnchorageLength(this.BarSize, this.Fy, this.Fc, this.ReinforcementLocation, this.LightWeightConcrete, this.EpoxyCoated, this.Cover, this.Ktr, this.SimplifiedCoef, this.Simplified);
                        break;
                    // The Eurocode overload takes no location or Ktr, so those properties have no
                    // effect here.
                    case Codes.Eurocode:
                        provisions = new Eurocode();
                        value = (provisions as Eurocode).AnchorageLength(this.BarSize, this.Fy, this.Fc, this.BondCondition, this.AlphaCT,
                                    this.MinCoverCD, this.GammaC, this.GammaS);
                        break;
                }
            }
            return value;
        }
        /// <returns>Hook Anchorage Length ldh</returns>
        public double Ldh()
        {
            return Ldh(Options.CustomMode);
        }
        /// <summary>
        /// In custom mode a single Ldh column is read whatever the ReinforcementLocation. Outside
        /// custom mode, location, cover and Ktr are not passed to any code.
        /// </summary>
        public double Ldh(bool CustomMode)
        {
            double result = 0.0;
            if (CustomMode)
            {
                EnumerableRowCollection<DataRow> rows = Options.CustomDevAndSpliceTable.AsEnumerable().Where(p => (string)p["BarLable"] == Lable);
                // The first matching row wins; with no row the result is 0.0.
                if (rows.Count() > 0) result = (double)rows.ToArray<DataRow>()[0]["Ldh"];
                else result = 0.0;
            }
            else
            {
                ICodesProvisions provisions = null;
                switch (Options.SelectedCode)
                {
                    case Codes.ABA:
                        provisions = new ABA();
                        result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        break;
                    case Codes.Subject9:
                        provisions = new Subject9();
                        result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        break;
                    case Codes.Subject9_99:
                        provisions = new Subject9_99();
                        // With the flag true the general six-argument method uses DecFactor. With
                        // it false, the Subject9_99 overload takes Distance and TotalAsArea
                        // instead, so both of those need values other than their default 0.0 for a
                        // meaningful result.
                        if (this.CustomLdhModificationfactorsMode)
                            result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        else result = (provisions as Subject9_99).HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.Distance, this.TotalAsArea);

                        break;
                    case Codes.ACI95:
                    case Codes.ACI02:
                        provisions = new ACI2002();
                        result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        break;
                    case Codes.ACI05:
                        provisions = new ACI2005();
                        result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        break;
                    case Codes.ACI08:
                        provisions = new ACI2008();
                        result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        break;
                    case Codes.ACI19:
                        provisions = new ACI2019();
                        // Same choice as the Subject9_99 case, this time through the ACI2019
                        // overload.
                        if (this.CustomLdhModificationfactorsMode)
                            result = provisions.HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.DecFactor);
                        else result = (provisions as ACI2019).HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.LightWeightConcrete, this.EpoxyCoated, this.Distance, this.TotalAsArea);
                        break;
                    // Only the Eurocode overload takes HookedBarShapeFactor, plus the bond and
                    // partial factors; DecFactor, LightWeightConcrete and EpoxyCoated are not
                    // passed.
                    case Codes.Eurocode:
                        provisions = new Eurocode();
                        result = (provisions as Eurocode).HookAnchorageLength(this.BarSize, this.Fy, this.Fc, this.HookedBarShapeFactor,
                            this.BondCondition, this.AlphaCT, this.MinCoverCD, this.GammaC, this.GammaS);
                        break;

                }
            }
            // Stays 0.0 when SelectedCode matches no case.
            return result;
        }
        /// <returns>Hook Length</returns>
        public double Hook()
        {
            return Hook(Options.CustomMode);
        }
        /// <returns>Hook Length</returns>
        public double Hook(bool CustomMode)
        {
            // In custom mode the value comes from the Hook column of the first matching row, with
            // no dependence on location. Otherwise only BarSize is passed, so the result depends
            // on the label and the selected code alone.
            double result = 0.0;
            if (CustomMode)
            {
                EnumerableRowCollection<DataRow> rows = Options.CustomDevAndSpliceTable.AsEnumerable().Where(p => (string)p["BarLable"] == Lable);
                if (rows.Count() > 0) result = (double)rows.ToArray<DataRow>()[0]["Hook"];
                else result = 0.0;
            }
            else
            {
                ICodesProvisions provisions = null;
                switch (Options.SelectedCode)
                {
                    // Every code branch calls the same one-argument Hook method, Eurocode
                    // included, so material and detailing properties never change the hook length.
                    case Codes.ABA:
                        provisions = new ABA();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.Subject9:
                        provisions = new Subject9();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.Subject9_99:
                        provisions = new Subject9_99();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.ACI95:
                    case Codes.ACI02:
                        provisions = new ACI2002();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.ACI05:
                        provisions = new ACI2005();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.ACI08:
                        provisions = new ACI2008();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.ACI19:
                        provisions = new ACI2019();
                        result = provisions.Hook(this.BarSize);
                        break;
                    case Codes.Eurocode:
                        provisions = new Eurocode();
                        result = provisions.Hook(this.BarSize);
                        break;
                }
            }
            // Returns 0.0 when there is no custom row, or when SelectedCode matches no case.
            return result;
        }
    }
}
