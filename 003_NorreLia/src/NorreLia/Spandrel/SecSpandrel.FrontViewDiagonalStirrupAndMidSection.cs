/*
 * Builds the front-view geometry and labels for a spandrel's diagonal ties, and the mid-span
 * cross-section with its flexural bar positions and leaders. Top diagonal ties come from one short
 * chord laid across the corrected top tie path; that chord is copied at steps of diagonal.step.
 * The crossing of a middle horizontal tie with the first top diagonal tie then sizes a rectangle
 * centred on the spandrel. Leader text is built from bar counts, diameters scaled by 1000 and
 * spacings, and each item is tagged through XData keys. Several members read polylines or bar
 * centres that other steps set, so placement has to run before labelling.
 */
using NorreLia.Application;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {//این کلاس مربوط به طراحی مقطع تیر است

        #region diagonal top stirrup

        /// <summary>
        /// Gives a polyline to every entry of diagonal.Tops; the branch is chosen by the bar count
        /// in DiagonalReinforcment.Top, and any count other than 4, 6 or 8 leaves the ties
        /// unchanged. Each branch builds the same chord with a different half-width d: width/10 for
        /// 4 bars, width/10 + 0.025 for 6, and 1.5 times the 6-bar value for 8. For example, width
        /// 0.4 gives d = 0.04, 0.065 and 0.0975.
        /// </summary>
        private void setFrontViewOfTopDiagonalStirrup()
        {
            // Only Segments[0] of the offsets is read below, so this path needs at least two
            // points.
            List<Point> points = topStirrupCorrection();

            if (this.DiagonalReinforcment.Top.Count == 4)
            {

                //creat virtual triangle
                double radius = 0.30;
                Polyline stirrup = new Polyline(points.ToArray(), false);
                // The two offsets use opposite signs, so the copies lie on either side of the path
                // and their first start points straddle it, 2·d apart.
                Polyline offset_07 = stirrup.Offset(width / 10);
                Polyline offset07 = stirrup.Offset(-width / 10);

                Point p1 = new Application.Point(offset_07.Segments[0].StartPoint.X, offset_07.Segments[0].StartPoint.Y);
                Point p2 = new Application.Point(offset07.Segments[0].StartPoint.X, offset07.Segments[0].StartPoint.Y);
                List<Point> pointList = new List<Point>();
                pointList.Add(p1);
                pointList.Add(p2);
                // This open two-point line is the base chord; tie 0 is its copy at zero offset.
                Polyline basestirrup = new Polyline(pointList.ToArray(), false);
                //end of virtual triangle

                for (int i = 0; i < diagonal.Tops.Count; i++)
                {
                    // Tie i is shifted by diagonal.step * i from the base chord, so ties 0, 1 and
                    // 2 sit at 0, step and 2·step.
                    Polyline spandrelStirrup = basestirrup.Offset(diagonal.step * i);
                    // The XData flag is what marks this polyline as a diagonal tie in the drawing.
                    spandrelStirrup.XData["VALDANEX_SPND_DIAGONALSTIRRUP"] = "1";
                    diagonal.Tops[i].Polyline = spandrelStirrup;
                }
            }

            else if (this.DiagonalReinforcment.Top.Count == 6)
            {
                //creat virtual triangle
                double radius = 0.30;
                Polyline stirrup = new Polyline(points.ToArray(), false);
                // The 6-bar case widens each side by 0.025 beyond the 4-bar half-width.
                Polyline offset_07 = stirrup.Offset(width / 10 + 0.025);
                Polyline offset07 = stirrup.Offset(-width / 10 - 0.025);

                Point p1 = new Application.Point(offset_07.Segments[0].StartPoint.X, offset_07.Segments[0].StartPoint.Y);
                Point p2 = new Application.Point(offset07.Segments[0].StartPoint.X, offset07.Segments[0].StartPoint.Y);
                List<Point> pointList = new List<Point>();
                pointList.Add(p1);
                pointList.Add(p2);
                Polyline basestirrup = new Polyline(pointList.ToArray(), false);
                //end of virtual triangle

                for (int i = 0; i < diagonal.Tops.Count; i++)
                {
                    Polyline spandrelStirrup = basestirrup.Offset(diagonal.step * i);
                    spandrelStirrup.XData["VALDANEX_SPND_DIAGONALSTIRRUP"] = "1";
                    diagonal.Tops[i].Polyline = spandrelStirrup;
                }
            }

            else if (this.DiagonalReinforcment.Top.Count == 8)
            {
                //creat virtual triangle
                double radius = 0.30;
                Polyline stirrup = new Polyline(points.ToArray(), false);
                // The 8-bar half-width is 1.5 times the 6-bar one: with width 0.4 that is 1.5·0.04
                // + 0.0375 = 0.0975.
                Polyline offset_07 = stirrup.Offset(1.5 * width / 10 + 0.025 * 1.5);
                Polyline offset07 = stirrup.Offset(-1.5 * width / 10 - 0.025 * 1.5);

                Point p1 = new Application.Point(offset_07.Segments[0].StartPoint.X, offset_07.Segments[0].StartPoint.Y);
                Point p2 = new Application.Point(offset07.Segments[0].StartPoint.X, offset07.Segments[0].StartPoint.Y);
                List<Point> pointList = new List<Point>();
                pointList.Add(p1);
                pointList.Add(p2);
                Polyline basestirrup = new Polyline(pointList.ToArray(), false);
                //end of virtual triangle

                for (int i = 0; i < diagonal.Tops.Count; i++)
                {
                    Polyline spandrelStirrup = basestirrup.Offset(diagonal.step * i);
                    spandrelStirrup.XData["VALDANEX_SPND_DIAGONALSTIRRUP"] = "1";
                    diagonal.Tops[i].Polyline = spandrelStirrup;
                }
            }
        }
        #endregion

        #region diagonal bottom stirrup

        /// <summary>
        /// Top ties are placed first; inter1 reads DiagonalReinforcment.Top[0].Polyline, so
        /// anything using virtualCenter must run after this.
        /// </summary>
        private void setFrontViewOfDiagonalStirrup()
        {
            setFrontViewOfTopDiagonalStirrup();//call the funtion for top diagonal stirrups
            setFrontViewOfBottomDiagonalStirrup();//call the funtion for bottom diagonal stirrups
        }

        /// <summary>
        /// Straight length of the rising diagonal. It starts at the left edge, raised by the bottom
        /// and diagonal covers, and ends at the right edge, lowered by the top and diagonal covers.
        /// Example: length 2, height 1, all covers 0.05 give start (0, 0.1) and end (2, 0.9), so
        /// the result is √(4 + 0.64) ≈ 2.154.
        /// </summary>
        public double diagonalStirrupDomain()
        {
            Point start = new Point(0, covers.Bottom + covers.Diagonal);
            Point end = new Point(length, height - covers.Top - covers.Diagonal);
            return Math.Sqrt(Math.Pow((start.X - end.X), 2) + Math.Pow((start.Y - end.Y), 2));
        }
        /// <summary>
        /// Mirror of diagonalStirrupDomain. The vertical span is again height minus the top and
        /// bottom covers and two diagonal covers, so for the same inputs it returns the same
        /// length.
        /// </summary>
        public double BottomDiagonalDomain()
        {
            Point start = new Point(0, height - covers.Top - covers.Diagonal);
            Point end = new Point(length, covers.Bottom + covers.Diagonal);
            return Math.Sqrt(Math.Pow((start.X - end.X), 2) + Math.Pow((start.Y - end.Y), 2));
        }

        /// <summary>
        /// Count of left horizontal ties; inter1 uses it to pick a middle tie.
        /// </summary>
        public int num()
        {
            return horizontalStirrup.Left.Count;
        }

        /// <summary>
        /// True for any odd value, negative ones included, since -3 % 2 is -1 and not 0.
        /// </summary>
        public bool odd(int a)
        {
            bool odd;
            if (a % 2 == 0)
                odd = false;
            else
                odd = true;
            return odd;
        }

        /// <summary>
        /// Returns the first crossing between the first segment of a middle left horizontal tie and
        /// the first segment of the first top diagonal tie. If the two segments do not meet,
        /// reading element 0 of the empty result throws.
        /// </summary>
        private Point inter1()
        {
            int index = 0;
            int d = num();
            bool isOdd = odd(num());
            if (!isOdd)
                index = (num()) / 2;
            else if (isOdd)
            {
                // For an odd count the index is ceil(n/2 − 1): 5 ties give ceil(1.5) = 2, the true
                // middle, and 1 tie gives ceil(−0.5) = 0.
                double g = Convert.ToDouble(num()) / 2 - 1;
                index = Convert.ToInt32(Math.Ceiling(g));
            }

            // Both Left[index] and Top[0] must already have polylines, so the top diagonal ties have
            // to be placed before this runs.
            Curve firststirrup = horizontalStirrup.Left[index].Polyline.Segments[0];
            Curve secondstirrup = DiagonalReinforcment.Top[0].Polyline.Segments[0];
            Point[] firstinter = firststirrup.Intersect(secondstirrup);

            return firstinter[0];
        }

        /// <summary>
        /// Closed rectangle centred on the spandrel's midpoint. Its half-sizes are the absolute x
        /// and y distances to the inter1 crossing, so that crossing lands on one of its corners. It
        /// is rebuilt, and inter1 recomputed, on every read. Example: length 2, height 1 and a
        /// crossing at (0.6, 0.3) give dx 0.4 and dy 0.2, so the corners are (0.6, 0.3), (1.4,
        /// 0.3), (1.4, 0.7) and (0.6, 0.7).
        /// </summary>
        public Polyline virtualCenter
        {
            get
            {
                List<Point> points = new List<Point>();
                Point start = new Point(length / 2, height / 2);
                Point inter = inter1();
                double dx = Math.Abs(start.X - inter.X);
                double dy = Math.Abs(start.Y - inter.Y);

                // Corners run counter-clockwise from lower-left, starting at (start.X − dx,
                // start.Y − dy).
                Point p1 = new Point(start.X - dx, start.Y - dy);
                Point p2 = new Point(start.X + dx, start.Y - dy);
                Point p3 = new Point(start.X + dx, start.Y + dy);
                Point p4 = new Point(start.X - dx, start.Y + dy);

                points.Add(p1);
                points.Add(p2);
                points.Add(p3);
                points.Add(p4);
                return new Polyline(points.ToArray(), true);
            }
        }


        private void removeAdditionalStirrups()
        {
            List<SecRebar> removable = new List<SecRebar>();  //this is the list of removable stirrups
            foreach (SecRebar dr in DiagonalStirrupFv)
            {
                bool found = false;

                int i = 0;
                foreach (Curve s in this.virtualCenter.Segments)
                {
                }

                if (!found)
                    removable.Add(dr);
            }
        }

        /// <summary>
        /// Returns a new list holding the same Leader objects, so callers can iterate or change
        /// this list without touching diagonalStirrupleadersFv itself.
        /// </summary>
        private List<Leader> diagonalStirrupleaderFv
        {
            get
            {
                List<Leader> allLeaderElevation = new List<Leader>();
                foreach (var item in diagonalStirrupleadersFv)
                {
                    allLeaderElevation.Add(item);
                }
                return allLeaderElevation;
            }
        }
        /// <summary>
        /// Wraps the diagonal tie leaders as drawable entities; gives an empty Entities when no
        /// label has been added.
        /// </summary>
        public Entities DiagonalStirrupleaderToEntity()
        {
            Entities entities = new Entities();
            foreach (var item in diagonalStirrupleaderFv)
            {
                entities.Add(item);
            }
            return entities;
        }

        /// <summary>
        /// Appends one leader for the diagonal ties to diagonalStirrupleadersFv, so each call adds
        /// another label. It needs non-empty diagonal.Tops and diagonal.Bottoms, with the last
        /// bottom tie already holding a polyline. When mesh is 1 the leader has two points;
        /// otherwise a third point adds a short landing.
        /// </summary>
        private void setDiagonalStirrupTxtFv()
        {
            if (mesh == 1)
            {

                int bottoms = this.diagonal.Bottoms.Count;
                string alltext;
                // Tie diameter is scaled by 1000 for the text: for example 0.02 becomes 20.
                var diameter = this.diagonal.Tops[0].Diameter * 1000;
                // Spacing stays 0 when userUnit is none of "mm", "cm" or "m".
                double spacing = 0;
                if (userUnit == "mm")
                {
                    // Spacing here is the horizontal tie step scaled to the user unit: 0.1 gives
                    // 100 in mm, 10 in cm and 0.1 in m.
                    spacing = horizontalStirrup.Step * 1000;
                }
                else if (userUnit == "cm")
                {
                    spacing = horizontalStirrup.Step * 100;
                }
                else if (userUnit == "m")
                {
                    spacing = horizontalStirrup.Step;
                }

                // settingControl 1 puts the count first, as in "4~20@100"; any other value gives
                // "~20@100 n=4".
                if (settingControl == 1)
                {
                    alltext = diagonal.Tops.Count.ToString() + "~" + diameter.ToString() + "@" + spacing.ToString();
                }
                else
                {
                    alltext = "~" + diameter.ToString() + "@" + spacing.ToString() + " n=" + diagonal.Tops.Count.ToString();
                }
                // The leader is anchored at the midpoint of the first segment of the last bottom
                // diagonal tie.
                Application.Point pt1 = new Application.Point((diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].StartPoint.X + diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].EndPoint.X) / 2, (diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].StartPoint.Y + diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].EndPoint.Y) / 2);
                // The elbow sits 0.15·leaderFarness to the right and 0.3·leaderFarness up; with
                // leaderFarness 1 that is +0.15 and +0.3.
                Point pt2 = new Application.Point(pt1.X + 0.15 * leaderFarness, pt1.Y + 0.3 * leaderFarness);
                Leader right = new Leader(alltext, pt1, pt2);
                double c = 0.2;
                // The XData records the bottom tie count and the tie sizes; diagonalStirrupSize
                // must hold at least two entries.
                right.Annotation.XData["SAZE_SPANDREL_DIAGONALSTIRRUP"] = this.diagonal.Bottoms.Count.ToString();
                right.Annotation.XData["SAZE_TIES_CONFIG"] = "A=" + diagonalStirrupSize[0].ToString() + " B=" + diagonalStirrupSize[1].ToString() + " SH=RR";
                right.Annotation.XData["SAZE_N_LIST"] = 2;
                right.XData["VALDANEX_SPND_DIAGONAL_STIRRUP_LDR"] = "1";
                right.Annotation.XData["VALDANEX_SPND_DIAGONAL_STIRRUP_TXT"] = "1";
                diagonalStirrupleadersFv.Add(right);

            }
            else
            {
                int bottoms = this.diagonal.Bottoms.Count;
                string alltext;
                var diameter = this.diagonal.Tops[0].Diameter * 1000;
                double spacing = 0;
                if (userUnit == "mm")
                {
                    spacing = horizontalStirrup.Step * 1000;
                }
                else if (userUnit == "cm")
                {
                    spacing = horizontalStirrup.Step * 100;
                }
                else if (userUnit == "m")
                {
                    spacing = horizontalStirrup.Step;
                }

                if (settingControl == 1)
                {
                    alltext = diagonal.Tops.Count.ToString() + "~" + diameter.ToString() + "@" + spacing.ToString();
                }
                else
                {
                    alltext = "~" + diameter.ToString() + "@" + spacing.ToString() + " n=" + diagonal.Tops.Count.ToString();
                }
                // Same anchor as the mesh 1 branch: the midpoint of the last bottom tie's first
                // segment.
                Application.Point pt1 = new Application.Point((diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].StartPoint.X + diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].EndPoint.X) / 2, (diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].StartPoint.Y + diagonal.Bottoms[bottoms - 1].Polyline.Segments[0].EndPoint.Y) / 2);
                Point pt2 = new Application.Point(pt1.X + 0.15 * leaderFarness, pt1.Y + 0.3 * leaderFarness);
                // The third point is 0.01·leaderFarness further right than the elbow at the same
                // height, which draws the short horizontal landing.
                Point pt3 = new Application.Point(pt1.X + 0.16 * leaderFarness, pt1.Y + 0.3 * leaderFarness);
                Leader right = new Leader(alltext, pt1, pt2, pt3);
                double c = 0.2;
                right.Annotation.XData["SAZE_SPANDREL_DIAGONALSTIRRUP"] = this.diagonal.Bottoms.Count.ToString();
                right.Annotation.XData["SAZE_TIES_CONFIG"] = "A=" + diagonalStirrupSize[0].ToString() + " B=" + diagonalStirrupSize[1].ToString() + " SH=RR";
                right.Annotation.XData["SAZE_N_LIST"] = 2;
                right.XData["VALDANEX_SPND_DIAGONAL_STIRRUP_LDR"] = "1";
                right.Annotation.XData["VALDANEX_SPND_DIAGONAL_STIRRUP_TXT"] = "1";
                diagonalStirrupleadersFv.Add(right);
            }
        }

        /// <summary>
        /// Returns "" when DiagonalReinforcement is 0. Otherwise it returns "~diameter@spacing",
        /// with spacing taken from diagonal.step times 1000 whatever userUnit is: a diameter of
        /// 0.02 and a step of 0.15 give "~20@150".
        /// </summary>
        private object setDiagonalStirrupResponse()
        {
            object myvalue = new object();
            if (this.DiagonalReinforcement != 0)
            {
                int bottoms = this.diagonal.Bottoms.Count;
                var diameter = this.diagonal.Tops[0].Diameter * 1000;// user unit convert to mm for text output
                double spacing = diagonal.step * 1000;
                myvalue = "~" + diameter.ToString() + "@" + spacing.ToString();
            }
            else
            {
                myvalue = "";
            }
            return myvalue;
        }

        #endregion

        #region MidSpan Section
        /// <summary>
        /// Exposes the outline that the last CreateMidSection call stored.
        /// </summary>
        public Polyline MidSpanSection
        {
            get
            {
                return midSpanSection;
            }

        }
        /// <summary>
        /// Stores the mid-span cross-section outline. A positive width2 gives an eight-point T
        /// shape: full width up to height2, then a centred part of width width2 up to height.
        /// Otherwise it is a plain width × height rectangle. Both shapes go in group "Boundry" and
        /// carry the section-body XData flag.
        /// </summary>
        public void CreateMidSection()
        {
            if (width2 > 0)
            {
                Entities entities1 = new Entities();

                List<Point> allPoints1 = new List<Point>();
                Point p1 = new Application.Point(0, 0);
                Point p2 = new Application.Point(width, 0);
                Point p3 = new Application.Point(width, height2);
                // The inset (width − width2)/2 on each side centres the narrower upper part.
                // Example: width 0.4, width2 0.2, height2 0.15 and height 0.6 give x = 0.3 and x =
                // 0.1 for the inner corners, which rise from y 0.15 to y 0.6.
                Point p4 = new Application.Point(width - (width - width2) / 2, height2);
                Point p5 = new Application.Point(width - (width - width2) / 2, height);
                Point p6 = new Application.Point(0 + (width - width2) / 2, height);
                Point p7 = new Application.Point(0 + (width - width2) / 2, height2);
                Point p8 = new Application.Point(0, height2);
                allPoints1.Add(p1);
                allPoints1.Add(p2);
                allPoints1.Add(p3);
                allPoints1.Add(p4);
                allPoints1.Add(p5);
                allPoints1.Add(p6);
                allPoints1.Add(p7);
                allPoints1.Add(p8);

                Polyline polyline1 = new Polyline(allPoints1.ToArray(), true);
                polyline1.Group = "Boundry";
                midSpanSection = polyline1;
            }
            else
            {
                Entities entities1 = new Entities();

                List<Point> allPoints1 = new List<Point>();

                Point p11 = new Application.Point(0, 0);
                allPoints1.Add(p11);
                Point p12 = new Application.Point(width, 0);
                allPoints1.Add(p12);
                Point p13 = new Application.Point(width, height);
                allPoints1.Add(p13);
                Point p14 = new Application.Point(0, height);
                allPoints1.Add(p14);
                Polyline polyline1 = new Polyline(allPoints1.ToArray(), true);

                polyline1.Group = "Boundry";
                midSpanSection = polyline1;
            }
            // The tag is applied after either branch, so both outline kinds carry it.
            midSpanSection.XData["VALDANEX_SPND_SEC_BODY"] = "1";


        }
        #endregion

        #region Mid Flexural Top and Bottom and Additional

        /// <summary>
        /// Sets the section centres of the top mid-span bars, writing each bar's center and its
        /// Section.Center together so the two stay in step. When mesh is 1, one main bar sits on
        /// the centreline, its radius below the top cover. The added bars are stacked downward
        /// under the top cover at equal gaps of 0.25/(n + 1): three added bars sit 0.0625, 0.125
        /// and 0.1875 below it.
        /// </summary>
        private void setMidFlexuralTopPosition()
        {
            if (mesh == 1)
            {
                SecRebar main = this.Midflexuraltop.Main[0];
                main.center = new Point(width / 2, height - covers.Top - main.Radius);
                main.Section.Center = main.center;
                main.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";

                double PATH_MIDDLE = 0.25;
                // firstly
                double space = PATH_MIDDLE / (Midflexuraltop.Added.Count + 1);
                //add
                double y = space;
                foreach (var add in Midflexuraltop.Added)
                {
                    add.center = new Point(width / 2, height - covers.Top - (y));
                    add.Section.Center = add.center;
                    add.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    y += space;
                }
            }
            else
            {
                // Otherwise two main bars sit in the top corners, each inset by its cover and
                // radius; Main must hold at least two bars.
                SecRebar left = this.Midflexuraltop.Main[0];
                left.center = new Point(covers.Left + left.Radius, height - covers.Top - left.Radius);
                left.Section.Center = left.center;
                left.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";

                SecRebar right = this.Midflexuraltop.Main[1];
                right.center = new Point(width - covers.Right - right.Radius, height - covers.Top - right.Radius);
                right.Section.Center = right.center;
                right.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // This is the clear distance between the two main bar centres. The added bars are
                // spread across it at equal gaps of PATH_MIDDLE/(flexuraltop.Added.Count + 1).
                double PATH_MIDDLE = width - covers.Left - covers.Right - left.Radius - right.Radius;
                // firstly
                double space = PATH_MIDDLE / (flexuraltop.Added.Count + 1);
                //add
                double y = space;
                foreach (var add in Midflexuraltop.Added)
                {
                    // Example: width 0.4, side covers 0.04 and radii 0.01 give PATH_MIDDLE 0.3;
                    // with a count of 2 the gap is 0.1, which puts the bars at x = 0.15 and 0.25.
                    // Each bar's own radius sets its y, so its top face meets the cover line.
                    add.center = new Point(covers.Left + left.Radius + y, height - covers.Top - add.Radius);
                    add.Section.Center = add.center;
                    add.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    y += space;
                }
            }

        }

        /// <summary>
        /// Mirror of setMidFlexuralTopPosition measured up from covers.Bottom. When mesh is 1 the
        /// added bars are stacked upward on the centreline at gaps of 0.25/(n + 1); otherwise they
        /// are spread between the two bottom corner bars.
        /// </summary>
        private void setMidFlexuralBottomPosition()
        {
            if (mesh == 1)
            {
                SecRebar main = this.Midflexuralbottom.Main[0];
                main.center = new Point(width / 2, covers.Bottom + main.Radius);
                main.Section.Center = main.center;
                main.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                double PATH_MIDDLE = 0.25;
                // firstly
                double space = PATH_MIDDLE / (Midflexuralbottom.Added.Count + 1);
                //add
                double y = space;
                foreach (var add in Midflexuralbottom.Added)
                {
                    add.center = new Point(width / 2, covers.Bottom + (y));
                    add.Section.Center = add.center;
                    add.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    y += space;
                }
            }
            else
            {
                SecRebar left = this.Midflexuralbottom.Main[0];
                left.center = new Point(covers.Left + left.Radius, covers.Bottom + left.Radius);
                left.Section.Center = left.center;
                left.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";

                SecRebar right = this.Midflexuralbottom.Main[1];
                right.center = new Point(width - covers.Right - right.Radius, covers.Bottom + right.Radius);
                right.Section.Center = right.center;
                right.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";

                // Clear distance between the bottom main bar centres; the gap divides it by
                // flexuralbottom.Added.Count + 1.
                double PATH_MIDDLE = width - covers.Left - covers.Right - left.Radius - right.Radius;
                // firstly
                double space = PATH_MIDDLE / (flexuralbottom.Added.Count + 1);
                //add
                double y = space;
                foreach (var add in Midflexuralbottom.Added)
                {
                    add.center = new Point(covers.Left + left.Radius + y, covers.Bottom + add.Radius);
                    add.Section.Center = add.center;
                    add.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    y += space;
                }
            }
        }

        /// <summary>
        /// Top and bottom placement touch separate bar lists, but both must run before
        /// setMidFlexuralTxt, which reads the centres they set.
        /// </summary>
        private void setMidFlexuralPosition()
        {
            setMidFlexuralTopPosition();//call the funtion for midFlexural top
            setMidFlexuralBottomPosition();//call the funtion for mid Flexural bottom
        }

        /// <summary>
        /// Groups the four bar lists in a fixed order: top main, top added, bottom main, bottom
        /// added; the same list objects are returned, not copies.
        /// </summary>
        private List<List<SecRebar>> midFlexural
        {
            get
            {
                List<List<SecRebar>> temp = new List<List<SecRebar>>();
                temp.Add(this.Midflexuraltop.Main);
                temp.Add(this.Midflexuraltop.Added);
                temp.Add(this.Midflexuralbottom.Main);
                temp.Add(this.Midflexuralbottom.Added);
                return temp;
            }
        }

        /// <summary>
        /// Adds every bar's Section in the order of midFlexural; empty lists contribute nothing.
        /// </summary>
        public Entities MidflexuretoEntity()
        {
            var entities = new Entities();
            foreach (var item in this.midFlexural)
            {
                foreach (var secrebar in item)
                {
                    entities.Add(secrebar.Section);
                }
            }
            return entities;
        }


        /// <summary>
        /// Returns a fresh list of the same Leader objects held in midFlexuralleaders.
        /// </summary>
        private List<Leader> midflexuralleader
        {
            get
            {
                List<Leader> allmidflexuralleader = new List<Leader>();
                foreach (var item in midFlexuralleaders)
                {
                    allmidflexuralleader.Add(item);
                }
                return allmidflexuralleader;
            }
        }

        /// <summary>
        /// Wraps the mid-span flexural leaders as drawable entities.
        /// </summary>
        public Entities MidFlexuralleaderToenity()
        {
            var entities = new Entities();
            foreach (var item in this.midflexuralleader)
            {
                entities.Add(item);
            }
            return entities;
        }

        /// <summary>
        /// Appends the labels for the top mid-span bars to midFlexuralleaders. The text uses
        /// flexuraltop counts and diameters, while the anchors use Midflexuraltop section centres,
        /// so positions must be set first. A diameter of zero gives the text "~?"; otherwise two
        /// main bars of 0.016 give "2~16".
        /// </summary>
        void setMidFlexuralTxt()
        {
            if (mesh == 1)
            {
                double mainDiameter = this.flexuraltop.Main[0].Diameter * 1000;
                int mainCount = this.flexuraltop.Main.Count;

                if (mainDiameter == 0)
                {
                    mainMidFlexuralTop = "~?";

                    Point ptt1 = new Point(this.Midflexuraltop.Main[0].Section.Center.X, this.Midflexuraltop.Main[0].Section.Center.Y);
                    // When mesh is 1 the elbow scales with the section width: width 0.4 and
                    // leaderFarness 1 give +0.2 in x and about +0.133 in y.
                    Point ptt2 = new Point(ptt1.X + width / 2 * leaderFarness, ptt1.Y + width / 3 * leaderFarness);
                    Leader left1 = new Leader(mainMidFlexuralTop, ptt1, ptt2);
                    left1.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    left1.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    midFlexuralleaders.Add(left1);
                }
                else
                {
                    mainMidFlexuralTop = mainCount.ToString() + "~" + mainDiameter.ToString();
                    Point ptt1 = new Point(this.Midflexuraltop.Main[0].Section.Center.X, this.Midflexuraltop.Main[0].Section.Center.Y);
                    Point ptt2 = new Point(ptt1.X + width / 2 * leaderFarness, ptt1.Y + width / 3 * leaderFarness);
                    Leader left1 = new Leader(mainMidFlexuralTop, ptt1, ptt2);
                    left1.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    left1.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    midFlexuralleaders.Add(left1);
                }
            }
            else
            {
                double mainDiameter = this.flexuraltop.Main[0].Diameter * 1000;
                int mainCount = this.flexuraltop.Main.Count;

                if (mainDiameter == 0)
                {
                    mainMidFlexuralTop = "~?";

                    // When mesh is not 1 the leader starts at Main[1], the right corner bar, and
                    // bends up-right with a short landing.
                    Point ptt1 = new Point(this.Midflexuraltop.Main[1].Section.Center.X, this.Midflexuraltop.Main[1].Section.Center.Y);
                    Point ptt2 = new Point(ptt1.X + (0.15) * leaderFarness, ptt1.Y + (0.3) * leaderFarness);
                    Point ptt3 = new Point(ptt1.X + (0.16) * leaderFarness, ptt1.Y + (0.3) * leaderFarness);
                    Leader right1 = new Leader(mainMidFlexuralTop, ptt1, ptt2, ptt3);
                    right1.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    right1.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    midFlexuralleaders.Add(right1);
                }
                else
                {
                    if (flexuraltop.Added.Count == 0)
                    {
                        mainMidFlexuralTop = mainCount.ToString() + "~" + mainDiameter.ToString();

                        Point ptt1 = new Point(this.Midflexuraltop.Main[1].Section.Center.X, this.Midflexuraltop.Main[1].Section.Center.Y);
                        Point ptt2 = new Point(ptt1.X + (0.15) * leaderFarness, ptt1.Y + (0.3) * leaderFarness);
                        Point ptt3 = new Point(ptt1.X + (0.16) * leaderFarness, ptt1.Y + (0.3) * leaderFarness);
                        Leader right1 = new Leader(mainMidFlexuralTop, ptt1, ptt2, ptt3);
                        right1.XData["VALDANEX_SPND_SEC_FLEXURAL_ADDITIONAL_LDR"] = "1";
                        midFlexuralleaders.Add(right1);
                    }
                    else
                    {
                        // With added bars present, the main bar label keeps its leader on the
                        // right, and a second leader for the added bars is drawn to the left.
                        mainMidFlexuralTop = mainCount.ToString() + "~" + mainDiameter.ToString();

                        Point ptt1 = new Point(this.Midflexuraltop.Main[1].Section.Center.X, this.Midflexuraltop.Main[1].Section.Center.Y);
                        Point ptt2 = new Point(ptt1.X + (0.15) * leaderFarness, ptt1.Y + (0.3) * leaderFarness);
                        Point ptt3 = new Point(ptt1.X + (0.16) * leaderFarness, ptt1.Y + (0.3) * leaderFarness);
                        Leader right1 = new Leader(mainMidFlexuralTop, ptt1, ptt2, ptt3);
                        right1.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                        right1.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                        midFlexuralleaders.Add(right1);

                        //adeed

                        double addedDiameter = this.flexuraltop.Added[0].Diameter * 1000;
                        // Added text follows the same "count~diameter" form, taking its diameter
                        // from the first added bar.
                        int addedCount = this.flexuraltop.Added.Count;
                        adeedMidFlexuralTop = addedCount.ToString() + "~" + addedDiameter.ToString();

                        Point ptt4 = new Point(this.Midflexuraltop.Added[0].Section.Center.X, this.Midflexuraltop.Added[0].Section.Center.Y);
                        // Negative x offsets mirror the leader to the left, and the landing
                        // extends a further 0.01·leaderFarness left; the anchor is the first added
                        // bar's centre.
                        Point ptt5 = new Point(ptt4.X - (0.15) * leaderFarness, ptt4.Y + (0.3) * leaderFarness);
                        Point ptt6 = new Point(ptt4.X - (0.16) * leaderFarness, ptt4.Y + (0.3) * leaderFarness);
                        Leader left2 = new Leader(adeedMidFlexuralTop, ptt4, ptt5, ptt6);
                        left2.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                        left2.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_ADDITIONAL_TXT"] = "1";
                        midFlexuralleaders.Add(left2);
                    }
                }
            }
        }

        #endregion
    }
}
