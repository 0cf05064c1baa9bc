/*
 * Models one joist of a ribbed slab. It keeps the section sizes, materials, loads and rebars, and
 * from them derives section properties, the steel area required along the span, bar lengths and
 * deflections, then draws itself. Assigning Mainbar or Addedbar at once computes that bar's Line
 * from the joist's Line, loads and section. So Line, Body, the sizes, loads, Fi and EpC must be
 * set first, and Mainbar must be set before Addedbar. Check records the first failing rule in
 * Error, which ErrorString and DWG then read. DWG adds the drawing entities to the joist itself
 * and returns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLia.Application;
using NorreLia.Civil;
using Extension = NorreLia.Application.Extension;

namespace NorreLia.Joist
{
    public class Joist : Entities
    {
        #region class members
        public Panel Panel;
        public Line Line;
        public List<Line> Bounds;
        public int? Pos { get; set; }
        public Concrete Body;

        private Rebar _Mainbar;
        private Rebar _Addedbar;
        private Rebar _Topbar;
        private Rebar _Negativebar;

        private Stirrup _Stirrup;
        private TieBeam _TieBeam;


        /// <summary>
        /// The setter gives the bar a line that runs past each end of the joist line by
        /// MainExtend/2.
        /// </summary>
        public Rebar Mainbar
        {
            get { return _Mainbar; }
            set
            {
                _Mainbar = value;
                _Mainbar.Line = MainrebarLine;
            }
        }
        /// <summary>
        /// The setter computes AddedbarLine, which calls AsOut and reads Mainbar.Area, so Mainbar
        /// must already be assigned.
        /// </summary>
        public Rebar Addedbar
        {
            get { return _Addedbar; }
            set
            {
                _Addedbar = value;
                _Addedbar.Line = AddedbarLine;
            }
        }
        public Rebar Topbar { get { return _Topbar; } set { _Topbar = value; } }
        public Rebar Negativebar { get { return _Negativebar; } set { _Negativebar = value; } }

        /// <summary>
        /// When none is assigned, each read returns a new Stirrup built from this joist, and it is
        /// not stored.
        /// </summary>
        public Stirrup Stirrup { get { return _Stirrup == null ? new Stirrup(this) : _Stirrup; } set { _Stirrup = value; } }
        public TieBeam TieBeam { get { return _TieBeam == null ? new TieBeam(this) : _TieBeam; } set { _TieBeam = value; } }

        /// <summary>
        /// Tc acts as the flange thickness in the section formulas. Tc + Hr is the total Depth, and
        /// C is subtracted from it to get the effective depth D.
        /// </summary>
        public double C;
        public double Tc;
        public double Hr;
        public Block Block;

        bool _DoubleJoist;
        public bool DoubleJoist { get { return _DoubleJoist; } set { _DoubleJoist = value; } }

        /// <summary>
        /// AsOut divides the factored moment by Fi. EpC is the concrete strain used to find the
        /// balanced block depth Ab.
        /// </summary>
        public double Fi;
        public double EpC;

        public double AddedReduction;
        public double MainExtend;
        public double DisignLength;
        double width;
        public double Width { get { return width; } set { width = value; } }

        double flexuralCoff;
        public double DeadLoad;
        public double LiveLoad;
        public double WallsLoad;
        public double FlooringLoad;
        public double OtherLoad;
        public double AllowLongTermDeflectOver; //DeflectOver
        public bool AutoDoubleJoist;
        public double DoubleJoistMinSpan;

        double _MinimumDepthCodeParameter;

        bool calculateQlongTerm;
        #endregion

        #region misc property

        public double Fy => Mainbar.Steel.Fy;
        public double F_c => Body.F_c;
        public double Length => Line.Length;
        public double JoistSpan => Length + MainExtend;
        /// <summary>
        /// Required steel at midspan, scaled by FlexuralCoff only when that coefficient is above 1.
        /// </summary>
        public double AsHalf { get { double d = AsOut(0.5); return FlexuralCoff > 1 ? d * FlexuralCoff : d; } }
        public double FlexuralCoff { get { return flexuralCoff; } set { flexuralCoff = value; } }
        public double D => Depth - C;

        double Fr => 2 * Math.Sqrt(F_c) * 100;
        double Ec => 15100 * Math.Sqrt(F_c) * 100;
        double Depth => Tc + Hr;

        #endregion

        #region Calculate Properties
        /// <summary>
        /// Rib spacing. For example, Block.Width 0.4 and Width 0.1 give Sr = 0.5.
        /// </summary>
        public double Sr => Block.Width + Width;
        /// <summary>
        /// Blocks per unit area. For example, Block.Length 0.2 and Sr 0.5 give 1/0.2 = 5, then
        /// 5/0.5 = 10.
        /// </summary>
        public double NumberOfBlocks { get { double d = 1 / Block.Length; d /= Sr; return Math.Round(d, 2); } }
        public double FullDeadLoadForTable { get { double sd = DeckWeightForTable + NumberOfBlocks * Block.Weight + WallsLoad + FlooringLoad + OtherLoad; return Math.Round(sd); } }
        /// <summary>
        /// Cross-section area of the topping over the block plus the full rib, times density,
        /// spread over one spacing. The model version uses Body's density and rounds up.
        /// </summary>
        public double DeckWeightForTable { get { return Block.Concrete.Density * (Block.Width * Tc + Depth * Width) / Sr; } }
        public double DeckWeightForModel { get { double d = Body.Density * (Block.Width * Tc + Depth * Width) / Sr; return Convert.ToDouble(Math.Ceiling(d)); } }

        public double MinimumDepthCodeParameter { get { return _MinimumDepthCodeParameter; } set { _MinimumDepthCodeParameter = value; } }
        double MinimumDepth => Length / MinimumDepthCodeParameter;
        double Qu => (DeadLoad * 1.4 + LiveLoad * 1.7) * Sr;
        /// <summary>
        /// Effective flange width. For example, L = 5, Width 0.1, Tc 0.05 and Sr 0.5 give min(1.25,
        /// 0.9, 0.5) = 0.5.
        /// </summary>
        double Be => Math.Min(Math.Min(Length / 4, Width + 16 * Tc), Sr);
        /// <summary>
        /// Height of the gross T-section centroid above the bottom. Flange and web areas are
        /// weighted by the heights of their own centroids, and Lg applies the parallel-axis terms
        /// about this height.
        /// </summary>
        double Yt => (Be * Tc * (Depth - Tc / 2) + Width * Math.Pow(Depth - Tc, 2) / 2) / (Be * Tc + Width * (Depth - Tc));
        double Lg => Be * Math.Pow(Tc, 3) / 12 + Width * Math.Pow(Depth - Tc, 3) / 12 + Be * Tc * Math.Pow(Depth - Tc / 2 - Yt, 2) + Width * (Depth - Tc) * Math.Pow((Depth - Tc) / 2 - Yt, 2);
        /// <summary>
        /// Linear in F_c/10000 and clamped to 0.65–0.85. A value of 280 gives 0.85 and 560 gives
        /// 0.65.
        /// </summary>
        double Beta1 => Math.Min(Math.Max(0.85 - 0.19999999999999996 * (F_c / 10000 - 280) / 280, 0.65), 0.85);
        double EpSy => Fy / Mainbar.Steel.Module;
        double Ab => Beta1 * D * EpC / (EpC + EpSy);
        double AsMin => Math.Max(14.1 / Fy * Width * D * 10000, 0.8 * (Math.Sqrt(F_c) / Fy * Width * D) * 100);
        /// <summary>
        /// Upper steel limit from the balanced block depth Ab. The flange overhang is counted only
        /// up to Tc.
        /// </summary>
        double AsMax => 0.6375 * F_c / Fy * (Ab * Width + Math.Min(Ab, Tc) * (Be - Width));
        double Mcr => Fr * Lg / Yt / Math.Pow(1000, 2);
        /// <summary>
        /// Sustained load weights dead load three times against live load.
        /// </summary>
        double QLongTerm => (DeadLoad * 3 + LiveLoad) * Sr;
        public bool CalculateQlongTerm { get => calculateQlongTerm; set => calculateQlongTerm = value; }


        double QDPL => (DeadLoad + LiveLoad) * Sr;
        double QLL => LiveLoad * Sr;
        double AllowDeflectDL => Length / 240;
        double AllowDeflectLL => Length / 360;

        #endregion

        #region joist

        double AsTotal { get { double n = Mainbar.Area * NumberOfMain, n2 = Addedbar.Area * NumberOfAdded; return n + n2; } }
        /// <summary>
        /// A double joist doubles both bar counts: 4 main and 2 added, instead of 2 and 1.
        /// </summary>
        public int NumberOfMain => _DoubleJoist ? 4 : 2;
        public int NumberOfAdded => _DoubleJoist ? 2 : 1;

        #endregion

        #region Rebar

        Line MainrebarLine
        {
            get
            {
                double angle = Math.Atan2(Line.EndPoint.Y - Line.StartPoint.Y, Line.EndPoint.X - Line.StartPoint.X);

                // Example: a line from (0,0) to (4,0) with MainExtend 0.4 gives (-0.2,0) to
                // (4.2,0). The coordinates are rounded to 10 decimals.
                double startX = Line.StartPoint.X - (MainExtend / 2) * Math.Cos(angle), startY = Line.StartPoint.Y - (MainExtend / 2) * Math.Sin(angle);
                double endX = Line.EndPoint.X + (MainExtend / 2) * Math.Cos(angle), endY = Line.EndPoint.Y + (MainExtend / 2) * Math.Sin(angle);

                Point p1 = new Point(Math.Round(startX, 10), Math.Round(startY, 10)), p2 = new Point(Math.Round(endX, 10), Math.Round(endY, 10));
                return new Line(p1, p2);
            }
        }

        double AddedbarLength
        {
            get
            {
                double d = AddedReduction;
                double l = 0;
                double AsIn = NumberOfMain * Mainbar.Area;
                double x = 0;
                double pos = 0;
                // The steps grow as t·j, so pos advances by 0, t, 2t, 3t and so on, where t is a
                // 0.01 length converted to a span fraction.
                double t = 0.01 / Length;
                double AsO = 0;

                int j = 0;
                // Walks from the support toward midspan until the required area exceeds what the
                // main bars alone supply. A zero from AsOut means the AsMax limit was exceeded, so
                // it is treated as infinite demand. The walk stops past midspan.
                while (AsO <= AsIn)
                {
                    pos += t * j;
                    AsO = AsOut(pos);
                    if (AsO == 0) AsO = double.PositiveInfinity;
                    j++;
                    if (pos > 0.5) break;
                }
                // Steps back by the last increment, so x is the last position where the main bars
                // still sufficed.
                pos -= t * (j - 1);
                AsO = AsOut(pos);

                x = pos;

                double lb = Addedbar.AnchorageLength(Body, C);
                double le = Addedbar.ExtendedLength(D);

                double la = Math.Max(lb * 2, le * 2);
                // The middle stretch where added steel is needed, plus twice the larger of the
                // anchorage and extension lengths. Example: Length 5, x 0.2 and la 1 give 3 + 1 =
                // 4. Rounded up to AddedReduction 0.25 this stays 4, and the result is capped at
                // Length.
                l = Length * (1 - 2 * x) + la;
                l = Math.Ceiling(l / d) * d;
                l = Math.Min(l, Length);
                return l;
            }
        }
        Line AddedbarLine
        {
            get
            {
                // Centres the added bar on the joist by trimming z from each end. For example,
                // Length 5 and a bar length of 4 give z = 0.5.
                double z = (Length - AddedbarLength) / 2;
                double cosa = (Line.EndPoint.X - Line.StartPoint.X) / Line.Length;
                double sina = (Line.EndPoint.Y - Line.StartPoint.Y) / Line.Length;
                double x1n = z * cosa + Line.StartPoint.X, y1n = z * sina + Line.StartPoint.Y;
                Point p1 = new Point(x1n, y1n);

                double x2n = Line.EndPoint.X - z * cosa, y2n = Line.EndPoint.Y - z * sina;
                Point p2 = new Point(x2n, y2n);

                return new Line(p1, p2);
            }
        }
        public double MainBarAddedbarWeight => Mainbar.Weight * NumberOfMain + Addedbar.Weight * NumberOfAdded;





        #endregion

        #region
        internal double NegativebarLengthRound;
        internal double StirrupStepRound;
        //TopBar
        internal double TopBarDiameter { get { double d = 0.014; if (Length < 3) d = 0.006; else if (Length < 4) d = 0.008; else if (Length < 5.5) d = 0.01; else if (Length < 7) d = 0.012; return d; } }

        /// <summary>
        /// Diameter of one round bar whose area, from A = πd²/4, is 15% of AsHalf.
        /// </summary>
        internal double NegativebarDiameter { get { return Math.Sqrt(AsHalf * 0.15 * 4 / Math.PI); } }
        /// <summary>
        /// Length/5 + 33 diameters. With rounding it is rounded up, then one more step is added.
        /// Example: L 5, d 0.01 and round 0.1 give 1.33 → 14 steps, then +1 → 1.5.
        /// </summary>
        public double NegativebarLength { get { double nbl = NegativebarDiameter * 16, nbl2 = NegativebarDiameter * 17, len = Length / 5; len = len + nbl + nbl2; len = NegativebarLengthRound == 0 ? len : (Math.Ceiling(len / NegativebarLengthRound) + 1) * NegativebarLengthRound; return len; } }

        /// <summary>
        /// Rounds up to a multiple and then drops one step. For example, 0.23 with a step of 0.05
        /// gives (5−1)·0.05 = 0.2, and an exact 0.25 also gives 0.2.
        /// </summary>
        public double StirrupStep => StirrupStepRound == 0 ? Stirrup.Step : (Math.Ceiling(Stirrup.Step / StirrupStepRound) - 1) * StirrupStepRound;

        /// <summary>
        /// Works out to Qu·Length/2, the support shear under uniform load.
        /// </summary>
        public double Vu => Qu * Length / 200 * 100;
        public double Vc => 0.35 * Math.Sqrt(F_c) * Width * D * 100;

        public double Vs => Math.Max(Vu - Vc, 0);

        public double Avmin => 3.5 * Width / Fy;

        #endregion
        public JoistError Error;

        #region Code function

        public double AsOut(double pos)
        {
            double MInside;
            // Simply supported moment at span fraction pos, Qu·L²/2·pos(1−pos). This reaches
            // Qu·L²/8 at midspan, and the /1000 and *1000 cancel.
            MInside = Qu * Math.Pow(Length, 2) / 2 / 1000 * pos * (1 - pos) * 1000;    //Kn
            double MInsideFiForce = MInside / Fi;
            double reduceAsrequire;
            // If the moment exceeds what the full flange can carry, the web is sized after
            // subtracting the overhang's share. Otherwise the section acts as a rectangle of width
            // Be.
            if (MInsideFiForce > 0.85 * F_c * Be * Tc * (D - Tc / 2))
            {
                reduceAsrequire = MInsideFiForce / (0.85 * F_c * Width) - (Tc / Width) * (Be - Width) * (D - (Tc / 2));
            }
            else
            {
                reduceAsrequire = MInsideFiForce / (0.85 * F_c * Be);
            }

            // Compression block depth from the quadratic. At pos 0 the moment is zero, x is 0, and
            // the result falls back to AsMin.
            double x = D - Math.Sqrt(Math.Pow(D, 2) - 2 * reduceAsrequire);

            double AsReqSquare = 0.85 * F_c / Fy * (x * Width + Math.Min(x, Tc) * (Be - Width));

            double reqAs = Math.Max(Math.Min(4d / 3 * AsReqSquare, AsMin), AsReqSquare);
            if (reqAs < AsMin) reqAs = AsMin;
            // A zero return means the section cannot carry the moment within AsMax. Check reports
            // this as a Mainbar error.
            if (reqAs > AsMax) reqAs = 0;

            return reqAs;
        }

        double Ma(double q)
        {
            return q * Math.Pow(Length, 2) / 8;
        }
        /// <summary>
        /// Cracked inertia of the transformed section, with modular ratio Module/Ec. The threshold
        /// chooses whether the neutral axis falls below the flange. Here x is measured from the
        /// steel, so D − x is the compression depth. The last term removes the overhang below the
        /// flange and is clamped at zero.
        /// </summary>
        double Icr(double As)
        {
            double x;
            if (As > Be * Math.Pow(Tc, 2) / (2 * (D - Tc)) * Ec / Mainbar.Steel.Module)
            {
                x = -(
                    Math.Sqrt(
                        Math.Pow(As, 2) * Math.Pow(Mainbar.Steel.Module, 2) +
                        2 * As * Ec * Mainbar.Steel.Module * (Be * Tc + Width * (D - Tc)) +
                        Math.Pow(Be, 2) * Math.Pow(Ec, 2) * Math.Pow(Tc, 2) -
                        Be * Width * Math.Pow(Ec, 2) * Math.Pow(Tc, 2)
                        ) -
                    As * Mainbar.Steel.Module - Be * Ec * Tc - Width * Ec * (D - Tc)
                    ) / (Width * Ec);
            }
            else
            {
                x = -(Math.Sqrt(As * Mainbar.Steel.Module * (As * Mainbar.Steel.Module + 2 * Be * D * Ec)) - As * Mainbar.Steel.Module - Be * D * Ec) / (Be * Ec);
            }
            return (As * Mainbar.Steel.Module) / Ec * Math.Pow(x, 2) + (Be * Math.Pow((D - x), 3)) / 3 - Math.Max((Be - Width) * Math.Pow(D - x - Tc, 3) / 3, 0);
        }
        /// <summary>
        /// Blends gross and cracked inertia by (Mcr/Ma)³ and never exceeds Lg.
        /// </summary>
        double Ie(double icr, double ma)
        {
            return Math.Min(Math.Pow(Mcr / ma, 3) * Lg + (1 - Math.Pow(Mcr / ma, 3)) * icr, Lg);
        }
        double ExistDeflect(double q, double ie)
        {
            // Midspan deflection of a simply supported span under uniform load, 5qL⁴/(384·Ec·I).
            return 5.0 / 384 * q * Math.Pow(Length, 4) / Ec / ie;
        }
        double Deflect(DeflectType deflectType)
        {
            double q, m, Icr, Ie, ExistDeflect;
            switch (deflectType)
            {
                case DeflectType.LiveLoad: q = QLL; break;
                case DeflectType.DeadLoadPlusLiveLoad: q = QDPL; break;
                case DeflectType.LongTerm: q = QLongTerm; break;
                default: q = 0; break;
            }
            // Cracked inertia is always taken with the midspan required steel AsHalf, not the bars
            // provided.
            m = Ma(q); Icr = this.Icr(AsHalf); Ie = this.Ie(Icr, m); ExistDeflect = this.ExistDeflect(q, Ie);
            return ExistDeflect;
        }
        double AllowableDeflect(DeflectType deflectType)
        {
            double l;
            switch (deflectType)
            {
                // Live load is limited to L/360. Total and long-term are limited to L/240.
                case DeflectType.LiveLoad: l = Length / 360; break;
                case DeflectType.DeadLoadPlusLiveLoad: l = Length / 240; break;
                case DeflectType.LongTerm: l = Length / 240; break;
                default: l = 0; break;
            }

            return l;
        }

        public bool DeflectOver
        {
            get
            {
                bool isdeflectover = false;
                // Long-term excess must reach the AllowLongTermDeflectOver tolerance, and it only
                // counts when CalculateQlongTerm is set. Live and total deflection fail at any
                // excess.
                bool deflectLongTermOver = (Deflect(DeflectType.LongTerm) - AllowableDeflect(DeflectType.LongTerm)) >= AllowLongTermDeflectOver;
                deflectLongTermOver = CalculateQlongTerm ? deflectLongTermOver : false;
                if (((Deflect(DeflectType.DeadLoadPlusLiveLoad) - AllowableDeflect(DeflectType.DeadLoadPlusLiveLoad)) >= 0 || (Deflect(DeflectType.LiveLoad) - AllowableDeflect(DeflectType.LiveLoad)) >= 0) | deflectLongTermOver)
                {
                    isdeflectover = true;
                }
                return isdeflectover;
            }
        }

        #endregion


        #region method

        public bool Check()
        {
            // Passes only when depth is at least L/MinimumDepthCodeParameter, nothing
            // over-deflects, AsHalf is nonzero, and the provided bars exceed AsHalf.
            if (MinimumDepth <= Depth && !DeflectOver && AsHalf > 0 && AsTotal > AsHalf)
            {
                return true;
            }
            else
            {
                // Only the first failure is recorded, checked in the order depth, bars,
                // deflection.
                if (MinimumDepth > Depth) Error = JoistError.Depth;
                else if (AsHalf == 0 || AsTotal <= AsHalf) Error = JoistError.Mainbar;
                else if (DeflectOver) Error = JoistError.DeflectOver;
                return false;
            }
        }

        #endregion

        #region string
        public string ErrorString
        {
            get
            {
                switch (Error)
                {
                    case JoistError.NoError: return string.Empty;
                    case JoistError.Mainbar: return "Main/Added bars needed";
                    case JoistError.Depth: return "Depth error (L/" + MinimumDepthCodeParameter.ToString() + ")";
                    case JoistError.Stirrup: return "Stirrupbar needed";
                    case JoistError.DeflectOver: return "Deflection error";
                    case JoistError.Top: return "Topbar needed";
                    case JoistError.Tiebeam: return "Tiebeam needed";
                    case JoistError.Negative: return "Negativebar needed";
                    default: return string.Empty;
                }
            }
        }
        #endregion

        public Joist()
        {
            Bounds = new List<Line>();
            Block = new Block();
            _DoubleJoist = false;
            AllowLongTermDeflectOver = 0;
            // The default minimum depth is L/20, so a span of 5 needs a depth of 0.25. Rounding
            // values of 0 turn rounding off.
            _MinimumDepthCodeParameter = 20;
            NegativebarLengthRound = 0;
            StirrupStepRound = 0;
            Error = JoistError.NoError;
        }
        public Joist Clone()
        {
            // MemberwiseClone is shallow, so the copy shares the rebars, Line, Body, Block and the
            // Bounds list with the original.
            return this.MemberwiseClone() as Joist;
        }
        public override string ToString()
        {
            String symbol = "Ø";
            string numFormat = "0.00";
            string txt = string.Empty;

            txt = txt + "L=" + Length.ToString(numFormat) + ", ";
            // The diameter is multiplied by 1000 and shown as two digits, for example 0.012
            // becomes Ø12.
            txt = txt + "M=" + symbol + (Mainbar.Diameter * 1000).ToString("00") + "@" + Mainbar.Length.ToString(numFormat) + ", ";
            txt = txt + "A=" + symbol + (Addedbar.Diameter * 1000).ToString("00") + "@" + Addedbar.Length.ToString(numFormat) + ", ";
            txt = txt + "D=" + DoubleJoist.ToString();
            return txt;
        }
        public Entities DWG()
        {
            if (!DoubleJoist)
            {
                var lv = Line;
                lv.Color = Color.Yellow;
                lv.XData["VALDANEX_JOIST_PLAN_DOUBLEJOIST"] = string.Empty;
                Add(lv);
            }

            // The label sits at the midpoint of the joist line offset by −Width. It shows J plus
            // Pos, or the error text, rotated to the panel angle.
            Point pm = Line.Offset(-Width).MidPoint;
            var t = new Text(Error == JoistError.NoError ? "J" + Pos.ToString() : ErrorString, pm);

            t.Rotation = this.Panel.Angle;
            t.Color = Color.Magenta;
            t.XData["VALDANEX_JOIST_PLAN_TEXTPOS"] = string.Empty;
            Add(t);
            int count = 0;
            foreach (var boun in Bounds)
            {
                Line _lv = boun;
                // For a double joist the first two bound lines are cyan and the rest are red. For
                // a single joist all are red. The XData keys tag each entity's role in the plan.
                if (DoubleJoist) _lv.Color = count == 0 | count == 1 ? Color.Cyan : Color.Red;
                else  _lv.Color = Color.Red;

                _lv.XData["VALDANEX_JOIST_PLAN_BOUNDLINE"] = string.Empty;
                Add(_lv);
                count++;
            };
            return this;
        }
    }
}
