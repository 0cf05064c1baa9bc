/*
 * Builds the front-view geometry of a spandrel's bottom diagonal bars, their diagonal stirrups and
 * the leader that labels the bars, and returns them as Entities collections.
 * setFrontViewOfLeftDiagonalStirrupPosition2 lays one base line along the slope alpha, lengthens
 * it past each end and adds perpendicular hook tails where a side is too short for a straight
 * anchorage. It then stores offset copies of that line in the Bottom bars, for bar counts of 4, 6
 * or 8. setDiagonalTxtFv reads Bottom[2]'s finished polyline, so it must run after the bars are
 * built. setFrontViewOfBottomDiagonalStirrup spans the outermost offsets of the same layout to
 * size and place the stirrups, and alpha is recomputed from height, length and covers on every
 * read.
 */
using NorreLia.Application;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace NorreLia.Spandrel {
    public partial class SecSpandrel {

        /// <summary>
        /// Builds one base polyline from upper left to lower right and writes offset copies into
        /// DiagonalReinforcment.Bottom. The branch is chosen by bar count; any count other than 4,
        /// 6 or 8 leaves every polyline untouched. The three branches compute identical base
        /// geometry and differ only in which indices get which offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfLeftDiagonalStirrupPosition2() {
            // Four bars: all four indices are filled, with indices 0 and 1 sharing one side and 2
            // and 3 the other, so each pair coincides in this view.
            if (DiagonalReinforcment.Bottom.Count == 4) {

                List<Point> points = new List<Point>();

                // Both ends start from the straight bond length of Top[0]'s diameter. They only
                // diverge when one side is switched to the hook bond below.
                double startbond = SecRebar.Bond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double endbond = SecRebar.Bond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double bondHook = SecRebar.HookBond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                bool isEndStraight = true;
                bool isStartStraight = true;
                // A side gets a hook when its support width, less 0.05, cannot hold the horizontal
                // projection of the straight bond. Example: Left 0.5 and startbond 0.6 with
                // cos(alpha) 0.9 compares 0.45 < 0.54, so that end switches to bondHook and gets a
                // tail.
                if (this.Left - 0.05 <
                    startbond * Math.Cos(this.alpha)) {
                    startbond = bondHook;
                    isStartStraight = false;
                }

                if (this.Right - 0.05 <
                    endbond * Math.Cos(this.alpha)) {
                    endbond = bondHook;
                    isEndStraight = false;
                }

                // Both ends straight: a single segment. Start and end are pushed 1.5 bond lengths
                // beyond x = 0 and x = length along the direction (cos alpha, -sin alpha), so they
                // stay on the line that alpha describes.
                if (isEndStraight && isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    points.Add(start);
                    points.Add(end);
                }
                else if (!isEndStraight && isStartStraight) {
                    // Only the end is hooked: the tail leaves end along (-sin alpha, -cos alpha),
                    // which is perpendicular to the bar direction, for 14.5 times the Bottom[0]
                    // diameter. For a diameter of 0.02 that is 0.29.
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    Point endhook = new Point(end.X - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        end.Y - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    points.Add(start);
                    points.Add(end);
                    points.Add(endhook);
                }
                else if (isEndStraight && !isStartStraight) {
                    // Only the start is hooked: the tail points along (+sin alpha, +cos alpha),
                    // the opposite perpendicular to the end hook. It is listed first so the path
                    // runs hook, start, end.
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point starthook = new Point(start.X + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        start.Y + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));


                    points.Add(starthook);
                    points.Add(start);
                    points.Add(end);
                }
                else if (!isEndStraight && !isStartStraight) {
                    // Both ends hooked gives four points and three segments, ordered starthook,
                    // start, end, endhook. setDiagonalTxtFv picks a segment index by position in
                    // this ordering.
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point starthook = new Point(start.X + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        start.Y + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    Point endhook = new Point(end.X - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        end.Y - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));


                    points.Add(starthook);
                    points.Add(start);
                    points.Add(end);
                    points.Add(endhook);
                }

                // The polyline is open (false). The offsets below shift it sideways by a distance
                // derived from width/10.
                Polyline polyline = new Polyline(points.ToArray(), false);

                // Bottom[0] and Bottom[1] both get +width/10, and Bottom[2] and Bottom[3] both get
                // -width/10. For width 0.4 the two lines sit 0.08 apart.
                DiagonalReinforcment.Bottom[0].Polyline = polyline.Offset(this.width / 10);
                DiagonalReinforcment.Bottom[0].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";

                DiagonalReinforcment.Bottom[2].Polyline = polyline.Offset(-this.width / 10);
                DiagonalReinforcment.Bottom[2].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";


                DiagonalReinforcment.Bottom[1].Polyline = polyline.Offset(this.width / 10);
                DiagonalReinforcment.Bottom[1].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";

                DiagonalReinforcment.Bottom[3].Polyline = polyline.Offset(-this.width / 10);
                DiagonalReinforcment.Bottom[3].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";
            }
            else if (DiagonalReinforcment.Bottom.Count == 6) {

                // Six bars: the same base geometry as the four-bar branch. Only indices 0, 2 and 4
                // receive polylines here, which matches the even-index walk in
                // DiagonalReinforcementtoEntity2.
                List<Point> points = new List<Point>();

                double startbond = SecRebar.Bond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double endbond = SecRebar.Bond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double bondHook = SecRebar.HookBond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                bool isEndStraight = true;
                bool isStartStraight = true;
                if (this.Left - 0.05 <
                    startbond * Math.Cos(this.alpha)) {
                    startbond = bondHook;
                    isStartStraight = false;
                }

                if (this.Right - 0.05 <
                    endbond * Math.Cos(this.alpha)) {
                    endbond = bondHook;
                    isEndStraight = false;
                }

                if (isEndStraight && isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    points.Add(start);
                    points.Add(end);
                }
                else if (!isEndStraight && isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    Point endhook = new Point(end.X - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        end.Y - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    points.Add(start);
                    points.Add(end);
                    points.Add(endhook);
                }
                else if (isEndStraight && !isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point starthook = new Point(start.X + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        start.Y + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    points.Add(starthook);
                    points.Add(start);
                    points.Add(end);
                }
                else if (!isEndStraight && !isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point starthook = new Point(start.X + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        start.Y + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    Point endhook = new Point(end.X - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        end.Y - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    points.Add(starthook);
                    points.Add(start);
                    points.Add(end);
                    points.Add(endhook);
                }

                Polyline polyline = new Polyline(points.ToArray(), false);
                // The middle bar takes the base polyline instance itself rather than an offset
                // copy, so the XData set next lands on that same object.
                DiagonalReinforcment.Bottom[2].Polyline = polyline;
                DiagonalReinforcment.Bottom[2].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";

                // The outer bars sit width/10 + 0.025 to either side. For width 0.4 that is
                // ±0.065, so neighbouring bars are 0.065 apart.
                DiagonalReinforcment.Bottom[0].Polyline = polyline.Offset(this.width / 10 + 0.025);
                DiagonalReinforcment.Bottom[0].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";

                DiagonalReinforcment.Bottom[4].Polyline = polyline.Offset(-this.width / 10 - 0.025);
                DiagonalReinforcment.Bottom[4].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";
            }
            else if (DiagonalReinforcment.Bottom.Count == 8) {

                // Eight bars: the same base geometry again. Only indices 0, 2, 4 and 6 are filled,
                // placed symmetrically around the base line, which itself carries no bar.
                List<Point> points = new List<Point>();

                double startbond = SecRebar.Bond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double endbond = SecRebar.Bond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double bondHook = SecRebar.HookBond(DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                bool isEndStraight = true;
                bool isStartStraight = true;
                if (this.Left - 0.05 <
                    startbond * Math.Cos(this.alpha)) {
                    startbond = bondHook;
                    isStartStraight = false;
                }

                if (this.Right - 0.05 <
                    endbond * Math.Cos(this.alpha)) {
                    endbond = bondHook;
                    isEndStraight = false;
                }

                if (isEndStraight && isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    points.Add(start);
                    points.Add(end);
                }
                else if (!isEndStraight && isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    Point endhook = new Point(end.X - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        end.Y - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    points.Add(start);
                    points.Add(end);
                    points.Add(endhook);
                }
                else if (isEndStraight && !isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point starthook = new Point(start.X + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        start.Y + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    points.Add(starthook);
                    points.Add(start);
                    points.Add(end);
                }
                else if (!isEndStraight && !isStartStraight) {
                    Point start = new Point(0 - 1.5 * startbond * Math.Cos(this.alpha),
                        this.height - this.covers.Top - this.covers.Diagonal + 1.5 * startbond * Math.Sin(this.alpha));

                    Point starthook = new Point(start.X + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        start.Y + 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    Point end = new Point(this.length + 1.5 * endbond * Math.Cos(this.alpha),
                        this.covers.Bottom + this.covers.Diagonal - 1.5 * endbond * Math.Sin(this.alpha));

                    Point endhook = new Point(end.X - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Sin(this.alpha),
                        end.Y - 14.5 * this.DiagonalReinforcment.Bottom[0].Diameter * Math.Cos(this.alpha));

                    points.Add(starthook);
                    points.Add(start);
                    points.Add(end);
                    points.Add(endhook);
                }

                Polyline polyline = new Polyline(points.ToArray(), false);

                // Inner bars sit at ±half the six-bar spacing and outer bars at ±1.5 times it. For
                // width 0.4, the spacing of 0.065 gives ±0.0325 and ±0.0975, so all four bars are
                // evenly 0.065 apart.
                DiagonalReinforcment.Bottom[4].Polyline = polyline.Offset(-this.width / 10 / 2 - 0.025 / 2);
                DiagonalReinforcment.Bottom[4].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";


                DiagonalReinforcment.Bottom[2].Polyline = polyline.Offset(this.width / 10 / 2 + 0.025 / 2);
                DiagonalReinforcment.Bottom[2].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";


                DiagonalReinforcment.Bottom[6].Polyline = polyline.Offset(-1.5 * this.width / 10 - 0.025 * 1.5);
                DiagonalReinforcment.Bottom[6].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";

                DiagonalReinforcment.Bottom[0].Polyline = polyline.Offset(1.5 * this.width / 10 + 0.025 * 1.5);
                DiagonalReinforcment.Bottom[0].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = "1";
            }
        }

        /// <summary>
        /// Slope angle of the diagonal, in radians, from the line between (0, height - Top -
        /// Diagonal) and (length, Bottom + Diagonal). The start and end points in the builders lie
        /// on that line.
        /// </summary>
        private double alpha {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {

                // The vertical drop removes the top and bottom covers and the diagonal cover
                // twice. Example: height 1.0, each cover 0.05 and length 0.8 gives a drop of 0.8
                // and atan(1), which is 45 degrees.
                return Math.Atan((this.height - this.covers.Top - this.covers.Bottom - this.covers.Diagonal - this.covers.Diagonal) / this.length);
            }
        }

        /// <summary>
        /// Returns the even-indexed bars 0, 2 and 4 of Top and then of Bottom. This needs at least
        /// five entries in each list or indexing throws.
        /// </summary>
        private List<SecRebar> DiagonalReinforcementbars2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                List<SecRebar> bars = new List<SecRebar>();
                bars.Add(DiagonalReinforcment.Top[0]);
                bars.Add(DiagonalReinforcment.Top[2]);
                bars.Add(DiagonalReinforcment.Top[4]);
                bars.Add(DiagonalReinforcment.Bottom[0]);
                bars.Add(DiagonalReinforcment.Bottom[2]);
                bars.Add(DiagonalReinforcment.Bottom[4]);
                return bars;
            }
        }
        /// <summary>
        /// Collects the bar polylines for drawing, interleaving Top[i] and Bottom[i] for each even
        /// i below Top.Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities DiagonalReinforcementtoEntity2() {
            Entities output = new Entities();
            // Stepping by 2 visits only the indices that the six- and eight-bar builders fill.
            // Bottom must have at least as many entries as Top, or the Bottom indexing throws.
            for (int i = 0; i < DiagonalReinforcment.Top.Count; i += 2) {
                output.Add(DiagonalReinforcment.Top[i].Polyline);
                output.Add(DiagonalReinforcment.Bottom[i].Polyline);
            }
            return output;
        }

        /// <summary>
        /// Returns a fresh list holding the same Leader references as diagonalleadersFv, so adding
        /// to or removing from the copy leaves the field's list unchanged.
        /// </summary>
        private List<Leader> diagonalleaderFv {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                List<Leader> bars = new List<Leader>();
                foreach (Leader bar in this.diagonalleadersFv) {
                    bars.Add(bar);
                }
                return bars;
            }
        }
        /// <summary>
        /// Wraps every stored front-view leader into an Entities collection in list order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities DiagonalleaderToEntity() {
            Entities output = new Entities();
            foreach (Leader leader in diagonalleaderFv) {
                output.Add(leader);
            }
            return output;
        }

        /// <summary>
        /// Creates one leader labelled "count~size" pointing at the middle bottom bar, and appends
        /// it to diagonalleadersFv. Top[0].Polyline and Bottom[2].Polyline must already be built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDiagonalTxtFv() {
            string Diameter;
            // The diameter is scaled by 1000 for the label. Six bars of diameter 0.02 read "6~20".
            double size = DiagonalReinforcment.Bottom[0].Diameter * 1000;
            int count = DiagonalReinforcment.Bottom.Count;
            // A zero diameter still yields a label, with "?" in place of the size, for example
            // "6~?".
            if (size == 0) {
                Diameter = count.ToString() + "~" + "?";
            }
            else {
                Diameter = count.ToString() + "~" + size.ToString();
            }


            // The segment count of Top[0]'s polyline decides which Bottom[2] vertex anchors the
            // leader. With a start hook, the first segment is the tail and the diagonal is segment
            // 1.
            int segment = DiagonalReinforcment.Top[0].Polyline.Segments.Length;
            if (segment != 1) {
                // Starts at the end of Bottom[2]'s second segment and steps back up the slope by a
                // tenth of the bar's total length, along (-cos alpha, +sin alpha). For a length of
                // 2.0 that is a 0.2 step.
                Point leaderStart = new Point(
                   DiagonalReinforcment.Bottom[2].Polyline.Segments[1].EndPoint.X
                   - DiagonalReinforcment.Bottom[2].Polyline.Length / 10 * Math.Cos(this.alpha),
                   DiagonalReinforcment.Bottom[2].Polyline.Segments[1].EndPoint.Y
                   + DiagonalReinforcment.Bottom[2].Polyline.Length / 10 * Math.Sin(this.alpha));
                // The elbow sits up and to the right of the start, at 0.15 and 0.3 times
                // leaderFarness.
                Point mid = new Point(
                    leaderStart.X
                    + 0.15 * this.leaderFarness,
                    leaderStart.Y
                    + 0.3 * this.leaderFarness);
                // The end differs from the elbow only by 0.01 times leaderFarness in x, giving a
                // short horizontal landing for the text.
                Point end = new Point(
                    leaderStart.X
                    + 0.16 * leaderFarness,
                    leaderStart.Y
                    + 0.3 * leaderFarness);

                Leader leader = new Leader(Diameter, leaderStart, mid, end);
                leader.XData["VALDANEX_SPND_DIAGONAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_DIAGONAL_TXT"] = "1";
                // Appends rather than replaces, so each call adds another leader alongside any
                // already in the list.
                diagonalleadersFv.Add(leader);
            }

            else {

                // Single-segment top bar: the same placement, anchored on the end of Bottom[2]'s
                // first and only segment instead of the second.
                Point leaderStart = new Point(
                    DiagonalReinforcment.Bottom[2].Polyline.Segments[0].EndPoint.X
                    - DiagonalReinforcment.Bottom[2].Polyline.Length / 10 * Math.Cos(this.alpha),
                    DiagonalReinforcment.Bottom[2].Polyline.Segments[0].EndPoint.Y
                    + DiagonalReinforcment.Bottom[2].Polyline.Length / 10 * Math.Sin(this.alpha));
                Point mid = new Point(
                    leaderStart.X
                    + 0.15 * this.leaderFarness,
                    leaderStart.Y
                    + 0.3 * this.leaderFarness);
                Point end = new Point(
                    leaderStart.X
                    + 0.16 * leaderFarness,
                    leaderStart.Y
                    + 0.3 * leaderFarness);

                Leader leader = new Leader(Diameter, leaderStart, mid, end);
                leader.XData["VALDANEX_SPND_DIAGONAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_DIAGONAL_TXT"] = "1";
                diagonalleadersFv.Add(leader);

            }

        }
        /// <summary>
        /// Gathers the polylines of all diagonal stirrups, tops first and then bottoms, as ordered
        /// by DiagonalStirrupFv.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities diagonalStirruptoEmtityFv() {
            Entities output = new Entities();
            foreach (SecRebar rebar in this.DiagonalStirrupFv) {
                output.Add(rebar.Polyline);
            }
            return output;
        }

        /// <summary>
        /// Builds a new list of diagonal.Tops followed by diagonal.Bottoms, holding the same bar
        /// references.
        /// </summary>
        private List<SecRebar> DiagonalStirrupFv {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                List<SecRebar> bars = new List<SecRebar>();
                foreach (SecRebar bar in diagonal.Tops) {
                    bars.Add(bar);
                }
                foreach (SecRebar bar in diagonal.Bottoms) {
                    bars.Add(bar);
                }
                return bars;
            }
        }


        /// <summary>
        /// Sizes and places the bottom diagonal stirrups across the bar bundle, using the outermost
        /// offsets that match each bar-count layout. Counts other than 4, 6 or 8 leave the stirrups
        /// and diagonalStirrupSize unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfBottomDiagonalStirrup() {

            // The base path comes from bottomStirrupCorrection rather than from the bar builder,
            // so it can differ from the bars' own base line.
            List<Point> points = this.bottomStirrupCorrection();


            // Four bars: the outermost lines are at ±width/10, matching the bar offsets above.
            if (this.DiagonalReinforcment.Bottom.Count == 4) {



                Polyline polyline = new Polyline(points.ToArray(), false);
                Polyline polyline1 = polyline.Offset(this.width / 10);
                Polyline polyline2 = polyline.Offset(-this.width / 10);


                // Joins the first-segment start points of the two outer offsets into a two-point
                // segment that crosses the bundle from one side to the other.
                Point start1 = new Point(polyline1.Segments[0].StartPoint.X, polyline1.Segments[0].StartPoint.Y);
                Point start2 = new Point(polyline2.Segments[0].StartPoint.X, polyline2.Segments[0].StartPoint.Y);
                List<Point> points1 = new List<Point>();
                points1.Add(start1);
                points1.Add(start2);

                Polyline polyline3 = new Polyline(points1.ToArray(), false);
                // That segment's length is recorded as the stirrup size. Every branch writes slot
                // 0.
                diagonalStirrupSize[0] = polyline3.Length;

                // Stirrup i is the crossing segment offset by i times diagonal.step. With a step
                // of 0.1, stirrups 0, 1 and 2 sit at offsets 0, 0.1 and 0.2.
                for (int i = 0; i < this.diagonal.Bottoms.Count; i++) {
                    Polyline stirrup = polyline3.Offset(this.diagonal.step * i);
                    stirrup.XData["VALDANEX_SPND_DIAGONALSTIRRUP"] = "1";
                    diagonal.Bottoms[i].Polyline = stirrup;
                }
            }

            else if (this.DiagonalReinforcment.Bottom.Count == 6) {


                // Six bars: the outer offset is width/10 + 0.025, the same as the six-bar outer
                // bars.
                Polyline polyline = new Polyline(points.ToArray(), false);
                Polyline polyline1 = polyline.Offset(this.width / 10 + 0.025);
                Polyline polyline2 = polyline.Offset(-this.width / 10 - 0.025);


                Point start1 = new Point(polyline1.Segments[0].StartPoint.X, polyline1.Segments[0].StartPoint.Y);
                Point start2 = new Point(polyline2.Segments[0].StartPoint.X, polyline2.Segments[0].StartPoint.Y);
                List<Point> points1 = new List<Point>();
                points1.Add(start1);
                points1.Add(start2);

                Polyline polyline3 = new Polyline(points1.ToArray(), false);
                diagonalStirrupSize[0] = polyline3.Length;

                for (int i = 0; i < this.diagonal.Bottoms.Count; i++) {
                    Polyline stirrup = polyline3.Offset(this.diagonal.step * i);
                    stirrup.XData["VALDANEX_SPND_DIAGONALSTIRRUP"] = "1";
                    diagonal.Bottoms[i].Polyline = stirrup;
                }

            }

            else if (this.DiagonalReinforcment.Bottom.Count == 8) {


                // Eight bars: the outer offset is 1.5 times (width/10 + 0.025), matching Bottom[0]
                // and Bottom[6]. For width 0.4 that is ±0.0975.
                Polyline polyline = new Polyline(points.ToArray(), false);
                Polyline polyline1 = polyline.Offset(1.5 * this.width / 10 + 0.025 * 1.5);
                Polyline polyline2 = polyline.Offset(-1.5 * this.width / 10 - 0.025 * 1.5);


                Point start1 = new Point(polyline1.Segments[0].StartPoint.X, polyline1.Segments[0].StartPoint.Y);
                Point start2 = new Point(polyline2.Segments[0].StartPoint.X, polyline2.Segments[0].StartPoint.Y);
                List<Point> points1 = new List<Point>();
                points1.Add(start1);
                points1.Add(start2);

                Polyline polyline3 = new Polyline(points1.ToArray(), false);
                diagonalStirrupSize[0] = polyline3.Length;

                for (int i = 0; i < this.diagonal.Bottoms.Count; i++) {
                    Polyline stirrup = polyline3.Offset(this.diagonal.step * i);
                    stirrup.XData["VALDANEX_SPND_DIAGONALSTIRRUP"] = "1";
                    diagonal.Bottoms[i].Polyline = stirrup;
                }
            }
        }
    }
}
