/*
 * Builds the front-view line for each top diagonal bar of a spandrel and stores it on that bar.
 * The number of bars in DiagonalReinforcment.Top picks a branch for 4, 6 or 8 bars; any other
 * count changes nothing. Each branch takes the same steps: it gets the anchorage length from the
 * first bar's diameter with fc and fy, and switches a side to the hook length when the straight
 * length does not fit that support. It then builds one centreline from the two end points and any
 * hook legs, offsets it for each placed bar and tags the result in XData. The method only reads
 * alpha, length, height, width, covers, Left, Right, fc and fy, so these must be set before it is
 * called.
 */
using NorreLia.Application;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        /// <summary>
        /// Stops the JIT from inlining this method; it has no effect on the geometry produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfLeftDiagonalStirrupPosition1()
        {
            #region Position1
            // Only Top counts of 4, 6 and 8 have a branch. The three branches build the centreline
            // the same way and differ only in which bars get a line and how far it is offset.
            if (this.DiagonalReinforcment.Top.Count == 4)
            {
                Polyline LeftDiagonalStirrup;
                List<Point> points = new List<Point>();

                #region bond
                // Both anchorage lengths start out equal, since both come from the first bar's
                // diameter. They are kept as two values because each side may be switched to the
                // hook length on its own.
                var bondL = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);
                var bondR = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);

                // Fallback anchorage length, used for any side whose straight length does not fit.
                var hookBond = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);
                //bond
                bool isLeftOK = true;
                bool isRightOK = true;

                // The straight length fits only if its horizontal projection, bond·cos(alpha), is
                // no more than the support width less 0.05. Example: Left = 0.5, bond 0.6, alpha
                // 30°: 0.45 < 0.52, so the left side takes the hook length and later gets a hook
                // leg.
                if (Left - 0.05 < bondL * Math.Cos(alpha))
                {
                    bondL = hookBond;
                    isLeftOK = false;
                }
                // Same test for the right support, made independently of the left, so either side,
                // both or neither can end up hooked.
                if (Right - 0.05 < bondR * Math.Cos(alpha))
                {
                    bondR = hookBond;
                    isRightOK = false;
                }
                #endregion bond

                // The four branches cover every combination of the two flags, so points always
                // ends up holding two, three or four entries.
                if (isRightOK && isLeftOK)
                {
                    // Each end lies 1.5 times its anchorage length beyond the span along the bar's
                    // slope. The left end starts from x = 0 at height covers.Bottom +
                    // covers.Diagonal and steps back. With bond 0.6 and alpha 30°, leftEnd =
                    // (-0.779, covers.Bottom + covers.Diagonal - 0.45).
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    // The right end mirrors the left. It starts from x = length at height minus
                    // the top and diagonal covers and steps forward by 1.5·bondR along the slope,
                    // so the bar climbs from lower left to upper right.
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                }
                else if (isRightOK == false && isLeftOK == true)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    // The right hook is a leg of 14.5 bar diameters at right angles to the bar, in
                    // direction (-sin, +cos), so it turns up and back from the right end. For a
                    // 0.02 diameter the leg is 0.29 long.
                    var rightHook = new Point(rightEnd.X - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), rightEnd.Y + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                    // The hook point goes last so that the list still runs along the bar from left
                    // to right.
                    points.Add(rightHook);
                }
                else if (isRightOK == true && isLeftOK == false)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    // The left hook leg points the other way (+sin, -cos), so it hangs below the
                    // left end. It is added before leftEnd so the point list still runs left to right
                    // along the bar.
                    var leftHook = new Point(leftEnd.X + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), leftEnd.Y - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    points.Add(leftHook);
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                }
                else if (isRightOK == false && isLeftOK == false)
                {
                    // With both sides hooked the points run leftHook, leftEnd, rightEnd,
                    // rightHook, giving a bar with a leg turned in opposite directions at each
                    // end.
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var leftHook = new Point(leftEnd.X + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), leftEnd.Y - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    var rightHook = new Point(rightEnd.X - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), rightEnd.Y + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    points.Add(leftHook);
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                    points.Add(rightHook);
                }
                // This one centreline is the reference for every bar in this branch; each bar
                // below gets an offset of it.
                LeftDiagonalStirrup = new Polyline(points.ToArray(), false);

                #region set values
                #region First diagonal stirrup
                this.DiagonalReinforcment.Top[0].Polyline = LeftDiagonalStirrup.Offset(-width / 10);
                // Every placed line gets the value "1" under the same XData key.
                this.DiagonalReinforcment.Top[0].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();

                this.DiagonalReinforcment.Top[1].Polyline = LeftDiagonalStirrup.Offset(-width / 10);
                this.DiagonalReinforcment.Top[1].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();

                this.DiagonalReinforcment.Top[2].Polyline = LeftDiagonalStirrup.Offset(width / 10);
                this.DiagonalReinforcment.Top[2].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();

                this.DiagonalReinforcment.Top[3].Polyline = LeftDiagonalStirrup.Offset(width / 10);
                this.DiagonalReinforcment.Top[3].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();
                #endregion First diagonal stirrup
                #endregion
            }
            else if (this.DiagonalReinforcment.Top.Count == 6)
            {
                // Six-bar branch: the anchorage, hook and point logic is the same as in the
                // four-bar branch; only the placement of the lines differs.
                Polyline LeftDiagonalStirrup;
                List<Point> points = new List<Point>();

                #region bond
                var bondL = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);
                var bondR = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);

                var hookBond = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);

                //bond
                bool isLeftOK = true;
                bool isRightOK = true;

                if (Left - 0.05 < bondL * Math.Cos(alpha))
                {
                    bondL = hookBond;
                    isLeftOK = false;
                }
                if (Right - 0.05 < bondR * Math.Cos(alpha))
                {
                    bondR = hookBond;
                    isRightOK = false;
                }

                #endregion bond

                // Same four-way choice on the two anchorage flags as above.
                if (isRightOK && isLeftOK)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                }
                else if (isRightOK == false && isLeftOK == true)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    var rightHook = new Point(rightEnd.X - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), rightEnd.Y + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                    points.Add(rightHook);
                }
                else if (isRightOK == true && isLeftOK == false)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var leftHook = new Point(leftEnd.X + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), leftEnd.Y - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    points.Add(leftHook);
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                }
                else if (isRightOK == false && isLeftOK == false)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var leftHook = new Point(leftEnd.X + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), leftEnd.Y - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    var rightHook = new Point(rightEnd.X - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), rightEnd.Y + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    points.Add(leftHook);
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                    points.Add(rightHook);
                }
                // The centreline is built the same way as in the four-bar branch.
                LeftDiagonalStirrup = new Polyline(points.ToArray(), false);
                #region set values
                #region Second diagonal stirrup
                // Bar 2 takes the centreline itself with no offset, so its XData tag is written
                // onto the same Polyline instance that the offsets below start from.
                this.DiagonalReinforcment.Top[2].Polyline = LeftDiagonalStirrup;
                this.DiagonalReinforcment.Top[2].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();
                // Bars 0 and 4 lie on either side of the centre at ±(width/10 + 0.025), for
                // example ±0.055 for width 0.3. This branch assigns only slots 0, 2 and 4.
                this.DiagonalReinforcment.Top[0].Polyline = LeftDiagonalStirrup.Offset(width / 10 + .025);
                this.DiagonalReinforcment.Top[0].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();
                this.DiagonalReinforcment.Top[4].Polyline = LeftDiagonalStirrup.Offset(-width / 10 - .025);
                this.DiagonalReinforcment.Top[4].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();
                #endregion Second diagonal stirrup
                #endregion
            }
            else if (this.DiagonalReinforcment.Top.Count == 8)
            {
                // Eight-bar branch: the centreline is built the same way again, and the branch
                // differs only in the four offsets it applies.
                Polyline LeftDiagonalStirrup;
                List<Point> points = new List<Point>();

                #region bond
                var bondL = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);
                var bondR = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);

                var hookBond = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy);

                //bond
                bool isLeftOK = true;
                bool isRightOK = true;

                // Same 0.05 clearance test against the left support as in the other branches.
                if (Left - 0.05 < bondL * Math.Cos(alpha))
                {
                    bondL = hookBond;
                    isLeftOK = false;
                }
                if (Right - 0.05 < bondR * Math.Cos(alpha))
                {
                    bondR = hookBond;
                    isRightOK = false;
                }
                #endregion bond

                // The point order is the same as in the other branches, so the hook legs always
                // sit at the ends of the list.
                if (isRightOK && isLeftOK)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                }
                else if (isRightOK == false && isLeftOK == true)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    var rightHook = new Point(rightEnd.X - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), rightEnd.Y + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                    points.Add(rightHook);
                }
                else if (isRightOK == true && isLeftOK == false)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var leftHook = new Point(leftEnd.X + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), leftEnd.Y - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    points.Add(leftHook);
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                }
                else if (isRightOK == false && isLeftOK == false)
                {
                    var leftEnd = new Point(0 - 1.5 * bondL * Math.Cos(alpha), covers.Bottom + covers.Diagonal - 1.5 * bondL * Math.Sin(alpha));
                    var leftHook = new Point(leftEnd.X + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), leftEnd.Y - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    var rightEnd = new Point(length + 1.5 * bondR * Math.Cos(alpha), height - covers.Top - covers.Diagonal + 1.5 * bondR * Math.Sin(alpha));
                    var rightHook = new Point(rightEnd.X - 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Sin(alpha), rightEnd.Y + 14.5 * this.DiagonalReinforcment.Top[0].Diameter * Math.Cos(alpha));
                    points.Add(leftHook);
                    points.Add(leftEnd);
                    points.Add(rightEnd);
                    points.Add(rightHook);
                }
                // The centreline itself is never assigned here; all four placed bars are offsets
                // of it.
                LeftDiagonalStirrup = new Polyline(points.ToArray(), false);
                #region set values
                #region Third diagonal stirrup
                // Bars 4 and 2 lie at ±(width/20 + 0.0125), half the six-bar offset, so the two
                // inner lines end up width/10 + 0.025 apart.
                this.DiagonalReinforcment.Top[4].Polyline = LeftDiagonalStirrup.Offset(-width / 20 - .0125);
                this.DiagonalReinforcment.Top[4].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();

                this.DiagonalReinforcment.Top[2].Polyline = LeftDiagonalStirrup.Offset(width / 20 + .0125);
                this.DiagonalReinforcment.Top[2].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();

                // The outer offset 1.5·width/10 + 0.0375 is three times width/20 + 0.0125, so bar
                // 6 keeps the same even spacing outward. For width 0.3 the offsets are ±0.0275 and
                // ±0.0825, with a gap of 0.055 between neighbouring lines.
                this.DiagonalReinforcment.Top[6].Polyline = LeftDiagonalStirrup.Offset(-1.5 * width / 10 - 0.037500000000000006);
                this.DiagonalReinforcment.Top[6].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();

                // Bar 0 mirrors bar 6 on the positive side. Slots 1, 3, 5 and 7 are not assigned
                // in this branch.
                this.DiagonalReinforcment.Top[0].Polyline = LeftDiagonalStirrup.Offset(1.5 * width / 10 + 0.037500000000000006);
                this.DiagonalReinforcment.Top[0].Polyline.XData["VALDANEX_SPND_DIAGONAL"] = (1).ToString();
                #endregion Third diagonal stirrup
                #endregion
            }
            #endregion pos1
        }
    }
}
