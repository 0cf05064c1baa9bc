/*
 * Builds the front-view drawing of a spandrel: a vertical boundary line at the right end,
 * horizontal top and bottom flexural bar polylines, a second inner bar layer, and leaders labelled
 * with bar count and diameter. SpandrelFrontView picks the outline builders by lastStory.
 * frontFlexuralView and frontSecFlexuralView fill Main[0].Polyline of each layer, and when mesh is
 * not 1 they also assign it to Main[1]. The label builders read those polylines' segments and
 * length, so they must run after the polylines exist. The export methods gather outline, bars and
 * leaders into Entities, and each drawn object carries an XData marker key.
 */
using System;
using System.Xml.Linq;
using NorreLia.Application;
using System.Collections.Generic;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        #region Methods
        /// <summary>
        /// Draws a vertical line at x = length + boundryElementRight that reaches past both the
        /// bottom (y = 0) and the top (y = height) by the same extension, and stores it in
        /// FrontView.Bottom. Example: height 0.8 gives height/4 = 0.2; if hookExtent is 0.35 the
        /// extension is 0.35 and the line runs from y = -0.35 to y = 1.15.
        /// </summary>
        private void rightLineofSpandrel()
        {
            // When top diagonal bars exist, hookExtent is the first bar's hook bond, from
            // SecRebar.HookBond with its diameter, fc and fy, multiplied by 1.7 and by sin(alpha).
            double hookExtent = 0;
            // With no top diagonal bars hookExtent stays 0, so the quarter-height extension always
            // wins.
            if (DiagonalReinforcment.Top.Count != 0)
                hookExtent = SecRebar.HookBond(DiagonalReinforcment.Top[0].Diameter, fc, fy) * 1.7 * Math.Sin(alpha);
            double extension = 0;
            // The comparison is strict, but on a tie both branches give the same value, so
            // extension is simply the larger of hookExtent and height / 4.
            if (hookExtent > height / 4)
                extension = hookExtent;
            else
            {
                extension = height / 4;
            }
            // The start sits below the bottom edge by extension, and the end sits above the top
            // edge by the same amount.
            var start = new Point(length + boundryElementRight, -extension);
            var end = new Point(length + boundryElementRight, height + extension);
            FrontView.Bottom = new Line(start, end);
            // The marker lets later code pick out this line as part of the spandrel body.
            FrontView.Bottom.XData["VALDANEX_SPND_BODY"] = "1";
        }
        /// <summary>
        /// Same extension rule as rightLineofSpandrel, but the line stops at y = height. It extends
        /// only below the spandrel, and only this variant is used on the last story.
        /// </summary>
        private void rightLineofSpandrel2()
        {
            double hookExtent = 0;
            if (DiagonalReinforcment.Top.Count != 0)
                hookExtent = SecRebar.HookBond(DiagonalReinforcment.Top[0].Diameter, fc, fy) * 1.7 * Math.Sin(alpha);
            double extension = 0;
            if (hookExtent > height / 4)
                extension = hookExtent;
            else
            {
                extension = height / 4;
            }
            var start = new Point(length + boundryElementRight, -extension);
            // There is no extension above the top, unlike the non-last-story line.
            var end = new Point(length + boundryElementRight, height);
            FrontView.Bottom = new Line(start, end);
            FrontView.Bottom.XData["VALDANEX_SPND_BODY"] = "1";
        }



        /// <summary>
        /// Chooses the last-story builders (generateFv2, leftlineofspandrel2, rightLineofSpandrel2)
        /// or the standard ones. Whichever right-line method runs replaces FrontView.Bottom.
        /// </summary>
        private void SpandrelFrontView()
        {
            if (lastStory)
            {
                generateFv2();
                leftlineofspandrel2();
                rightLineofSpandrel2();
            }
            else
            {
                generateFv();
                leftlineofspandrel();
                rightLineofSpandrel();
            }
        }

        /// <summary>
        /// Returns FrontView.Top, then FrontView.Bottom, then each FrontView.Polyline item in its
        /// stored order. SpandrelFrontView must already have filled these members.
        /// </summary>
        public Entities FvtoEntity()
        {
            var entities = new Entities();
            entities.Add(FrontView.Top);
            entities.Add(FrontView.Bottom);
            foreach (var item in FrontView.Polyline)
            {
                entities.Add(item);
            }
            return entities;
        }

        /// <summary>
        /// Builds the top flexural bar as an open four-point polyline: a 0.1 leg down at each end
        /// and a horizontal run at y = height - covers.Top from x = -bond to x = length + bond.
        /// Example: length 2.0 and bond 0.4 give a run from -0.4 to 2.4 (2.8 long) with two 0.1
        /// legs, so the total length is 3.0. The mesh branches differ only in also assigning
        /// Main[1].
        /// </summary>
        private void frontTopFlexuralView()
        {
            if (mesh == 1)
            {
                var pts = new List<Point>();
                double bondmain, bondadded, bond;
                // Bond is the larger of the hook bonds of the first Main and first Added bar. With
                // no Added bars bondadded is 0, so the main bar's bond decides whenever it is
                // non-negative.
                if (flexuraltop.Added.Count != 0)
                {
                    bondmain = SecRebar.HookBond(flexuraltop.Main[0].Diameter, fc, fy);
                    bondadded = SecRebar.HookBond(flexuraltop.Added[0].Diameter, fc, fy);
                }
                else
                {
                    bondmain = SecRebar.HookBond(flexuraltop.Main[0].Diameter, fc, fy);
                    bondadded = 0;
                }
                bond = Math.Max(bondmain, bondadded);
                var start = new Point(0 - bond, height - covers.Top);
                // start2 and end2 hang 0.1 below the run's ends. The point order start2, start,
                // end, end2 makes Segments[0] the left leg, Segments[1] the horizontal run and
                // Segments[2] the right leg, and setFlexuralTxtFv relies on Segments[1].
                var start2 = new Point(start.X, start.Y - 0.1);
                var end = new Point(length + bond, height - covers.Top);
                var end2 = new Point(end.X, end.Y - 0.1);
                pts.Add(start2);
                pts.Add(start);
                pts.Add(end);
                pts.Add(end2);
                flexuraltop.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                flexuraltop.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
                // fc and fy are stored multiplied by 10. The bottom-layer polylines built below
                // get only the flexure marker, not these two keys.
                flexuraltop.Main[0].Polyline.XData["Saze_BAR_FC"] = fc * 10d;
                flexuraltop.Main[0].Polyline.XData["Saze_BAR_FY"] = fy * 10d;
            }
            else
            {
                var pts = new List<Point>();
                double bondmain, bondadded, bond;
                if (flexuraltop.Added.Count != 0)
                {
                    bondmain = SecRebar.HookBond(flexuraltop.Main[0].Diameter, fc, fy);
                    bondadded = SecRebar.HookBond(flexuraltop.Added[0].Diameter, fc, fy);
                }
                else
                {
                    bondmain = SecRebar.HookBond(flexuraltop.Main[0].Diameter, fc, fy);
                    bondadded = 0;
                }
                bond = Math.Max(bondmain, bondadded);
                var start = new Point(0 - bond, height - covers.Top);
                var start2 = new Point(start.X, start.Y - 0.1);
                var end = new Point(length + bond, height - covers.Top);
                var end2 = new Point(end.X, end.Y - 0.1);
                pts.Add(start2);
                pts.Add(start);
                pts.Add(end);
                pts.Add(end2);
                flexuraltop.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                // This branch requires at least two Main bars. The XData lines that follow write
                // through Main[0].
                flexuraltop.Main[1].Polyline = flexuraltop.Main[0].Polyline;
                flexuraltop.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
                flexuraltop.Main[0].Polyline.XData["Saze_BAR_FC"] = fc * 10d;
                flexuraltop.Main[0].Polyline.XData["Saze_BAR_FY"] = fy * 10d;
            }
        }

        /// <summary>
        /// Mirrors the top layer for the bottom bar: the run lies at y = covers.Bottom and spans
        /// from -bond to length + bond, with the bond again taken as the larger of the first Main
        /// and first Added hook bonds.
        /// </summary>
        private void frontBottomFlexuralView()
        {
            if (mesh == 1)
            {
                var pts = new List<Point>();
                double bondmain, bondadded, bond;
                if (flexuralbottom.Added.Count != 0)
                {
                    bondmain = SecRebar.HookBond(flexuralbottom.Main[0].Diameter, fc, fy);
                    bondadded = SecRebar.HookBond(flexuralbottom.Added[0].Diameter, fc, fy);
                }
                else
                {
                    bondmain = SecRebar.HookBond(flexuralbottom.Main[0].Diameter, fc, fy);
                    bondadded = 0;
                }
                bond = Math.Max(bondmain, bondadded);
                var start = new Point(0 - bond, covers.Bottom);
                // The legs point up by 0.1, toward the section interior, opposite to the top bar's
                // legs.
                var start2 = new Point(start.X, start.Y + 0.1);
                var end = new Point(length + bond, covers.Bottom);
                var end2 = new Point(end.X, end.Y + 0.1);
                pts.Add(start2);
                pts.Add(start);
                pts.Add(end);
                pts.Add(end2);
                flexuralbottom.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                flexuralbottom.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
            }
            else
            {
                var pts = new List<Point>();
                double bondmain, bondadded, bond;
                if (flexuralbottom.Added.Count != 0)
                {
                    bondmain = SecRebar.HookBond(flexuralbottom.Main[0].Diameter, fc, fy);
                    bondadded = SecRebar.HookBond(flexuralbottom.Added[0].Diameter, fc, fy);
                }
                else
                {
                    bondmain = SecRebar.HookBond(flexuralbottom.Main[0].Diameter, fc, fy);
                    bondadded = 0;
                }

                bond = Math.Max(bondmain, bondadded);

                var start = new Point(0 - bond, covers.Bottom);
                var start2 = new Point(start.X, start.Y + 0.1);
                var end = new Point(length + bond, covers.Bottom);
                var end2 = new Point(end.X, end.Y + 0.1);
                pts.Add(start2);
                pts.Add(start);
                pts.Add(end);
                pts.Add(end2);
                flexuralbottom.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                // Only the mesh-not-1 branch touches Main[1], so there the bottom Main list needs
                // at least two entries.
                flexuralbottom.Main[1].Polyline = flexuralbottom.Main[0].Polyline;
                flexuralbottom.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
            }
        }

        /// <summary>
        /// Builds bottom then top primary bars. setFlexuralTxtFv reads
        /// flexuraltop.Main[0].Polyline, so this must run before it.
        /// </summary>
        private void frontFlexuralView()
        {
            frontBottomFlexuralView();
            frontTopFlexuralView();
        }


        /// <summary>
        /// Index 0 of Flexural2 is the top Main list and index 1 is the bottom one. The result
        /// therefore holds the top bar polyline and then the bottom one, each taken from the first
        /// Main bar.
        /// </summary>
        public Entities flexuretoEntity2()
        {
            var entities = new Entities();
            entities.Add(Flexural2[0][0].Polyline);
            entities.Add(Flexural2[1][0].Polyline);
            return entities;
        }

        /// <summary>
        /// Builds a fresh outer list on every access. The inner entries are the Main lists
        /// themselves, not copies.
        /// </summary>
        private List<List<SecRebar>> Flexural2
        {
            get
            {
                List<List<SecRebar>> flexural = new List<List<SecRebar>>();
                flexural.Add(flexuraltop.Main);
                flexural.Add(flexuralbottom.Main);
                return flexural;
            }
        }

        /// <summary>
        /// Copies FlexuralleadersFv into a new list on each access. Callers iterate a snapshot, and
        /// adding to the result does not change the stored leaders.
        /// </summary>
        private List<Leader> flexuralleaderFv
        {
            get
            {
                var Result = new List<Leader>();
                foreach (var item in FlexuralleadersFv)
                {
                    Result.Add(item);
                }
                return Result;
            }
        }

        /// <summary>
        /// Adds every stored top-layer leader in insertion order. The result is empty if
        /// setFlexuralTxtFv has not run.
        /// </summary>
        public Entities FlexuralleadersFvToEntity()
        {
            var entities = new Entities();
            foreach (var item in flexuralleaderFv)
            {
                entities.Add(item);
            }
            return entities;
        }

        /// <summary>
        /// Adds one leader labelling the top primary layer and appends it to FlexuralleadersFv;
        /// repeated calls add more leaders. The label is "count~diameter", with the diameter
        /// multiplied by 1000, so three bars of 0.016 give "3~16". A zero diameter gives "NO
        /// DESIGN". The anchor lies on the horizontal run (Segments[1]), a quarter of the
        /// polyline's full length in from the run's right end. Example: run -0.4 to 2.4 and total
        /// length 3.0 give an anchor x of 2.4 - 0.75 = 1.65.
        /// </summary>
        private void setFlexuralTxtFv()
        {
            if (mesh == 1)
            {
                string txt1;
                var mainDiameter = flexuraltop.Main[0].Diameter * 1000;
                var count = flexuraltop.Main.Count;
                // An exact zero diameter is how an undesigned layer is detected, and it skips the
                // count entirely.
                if (mainDiameter == 0)
                {
                    txt1 = "NO DESIGN";
                    var farstart = new Point(flexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - flexuraltop.Main[0].Polyline.Length / 4, (flexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + flexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                    // The leader rises from the anchor by (0.15, 0.3) times leaderFarness, then
                    // ends in a short horizontal tail 0.01 times leaderFarness long.
                    var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var end = new Point(farstart.X + 0.16 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var leader = new Leader(txt1, new Point[] { farstart, secstart, end });
                    leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                    FlexuralleadersFv.Add(leader);
                }
                else
                {
                    txt1 = count.ToString() + "~" + mainDiameter.ToString();
                    var farstart = new Point(flexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - flexuraltop.Main[0].Polyline.Length / 4, (flexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + flexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                    var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var end = new Point(farstart.X + 0.16 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var leader = new Leader(txt1, new Point[] { farstart, secstart, end });
                    leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                    FlexuralleadersFv.Add(leader);
                }
            }
            else
            {
                string txt1;
                var mainDiameter = flexuraltop.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    txt1 = "NO DESIGN";
                    var farstart = new Point(flexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - flexuraltop.Main[0].Polyline.Length / 4, (flexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + flexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                    var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var end = new Point(farstart.X + 0.16 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var leader = new Leader(txt1, new Point[] { farstart, secstart, end });
                    leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                    FlexuralleadersFv.Add(leader);
                }
                else
                {
                    // With no Added bars the label uses only the Main count. This leader is built
                    // from two points, farstart and secstart, so it has no horizontal tail.
                    if (flexuraltop.Added.Count == 0)
                    {
                        txt1 = flexuraltop.Main.Count.ToString() + "~" + mainDiameter.ToString();
                        var farstart = new Point(flexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - flexuraltop.Main[0].Polyline.Length / 4, (flexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + flexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                        var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                        var end = new Point(farstart.X + 0.16 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                        var leader = new Leader(txt1, new Point[] { farstart, secstart });
                        leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                        leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                        FlexuralleadersFv.Add(leader);
                    }
                    else
                    {
                        var diaAdded = flexuraltop.Added[0].Diameter * 1000;
                        var mainCount = flexuraltop.Main.Count;
                        var countAdded = flexuraltop.Added.Count;
                        // The diameters are compared after scaling. Equal diameters merge the
                        // counts: two Main bars and one Added bar, both 16, give "3~16". Different
                        // diameters list both groups, for example "2~16+1~12".
                        if (mainDiameter == diaAdded)
                        {
                            txt1 = (mainCount + countAdded).ToString() + "~" + mainDiameter.ToString();
                        }
                        else
                        {
                            txt1 = mainCount.ToString() + "~" + mainDiameter.ToString() + "+" + countAdded.ToString() + "~" + diaAdded.ToString();
                        }
                        var farstart = new Point(flexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - flexuraltop.Main[0].Polyline.Length / 4, (flexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + flexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                        var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                        var end = new Point(farstart.X + 0.16 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                        var leader = new Leader(txt1, new Point[] { farstart, secstart, end });
                        leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                        leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                        FlexuralleadersFv.Add(leader);
                    }
                }


            }
        }

        /// <summary>
        /// Places the second top layer below the primary top bar at y = height - covers.Top -
        /// flexuraltop.Main[0].Radius - 0.035. The radius comes from the primary layer. Example:
        /// height 0.8, cover 0.05 and radius 0.008 give y = 0.707. With mesh 1 it is a plain
        /// two-point line from x = -0.3 to length + 0.3, with no bond lookup and no legs.
        /// </summary>
        private void frontSecTopFlexuralView()
        {
            if (mesh == 1)
            {
                var pts = new List<Point>();
                var start = new Point(-0.3, height - covers.Top - flexuraltop.Main[0].Radius - 0.035);
                var end = new Point(length + 0.3, height - covers.Top - flexuraltop.Main[0].Radius - 0.035);
                pts.Add(start);
                pts.Add(end);
                secflexuraltop.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                secflexuraltop.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
            }
            else
            {
                var pts = new List<Point>();
                double bondmain, bondadded, bond;
                // Outside mesh 1 the bond comes from the secondary layer's own Main and Added
                // bars. The polyline takes the same four-point shape as the primary bar, legs down
                // by 0.1.
                if (secflexuraltop.Added.Count != 0)
                {
                    bondmain = SecRebar.HookBond(secflexuraltop.Main[0].Diameter, fc, fy);
                    bondadded = SecRebar.HookBond(secflexuraltop.Added[0].Diameter, fc, fy);
                }
                else
                {
                    bondmain = SecRebar.HookBond(secflexuraltop.Main[0].Diameter, fc, fy);
                    bondadded = 0;
                }
                bond = Math.Max(bondmain, bondadded);
                var start = new Point(0 - bond, height - covers.Top - flexuraltop.Main[0].Radius - 0.035);
                var start2 = new Point(start.X, start.Y - 0.1);
                var end = new Point(length + bond, height - covers.Top - flexuraltop.Main[0].Radius - 0.035);
                var end2 = new Point(end.X, end.Y - 0.1);
                pts.Add(start2);
                pts.Add(start);
                pts.Add(end);
                pts.Add(end2);
                secflexuraltop.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                // As with the primary bars, this branch requires secflexuraltop.Main to hold at
                // least two bars.
                secflexuraltop.Main[1].Polyline = secflexuraltop.Main[0].Polyline;
                secflexuraltop.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
                secflexuraltop.Main[0].Polyline.XData["Saze_BAR_FC"] = fc * 10d;
                secflexuraltop.Main[0].Polyline.XData["Saze_BAR_FY"] = fy * 10d;
            }
        }

        /// <summary>
        /// Bottom counterpart of the second layer, placed at y = covers.Bottom +
        /// flexuralbottom.Main[0].Radius + 0.035. It uses the straight ±0.3 line for mesh 1 and the
        /// bonded four-point shape with upward legs otherwise.
        /// </summary>
        private void frontSecBottomFlexuralView()
        {
            if (mesh == 1)
            {
                var pts = new List<Point>();
                var start = new Point(-0.3, covers.Bottom + flexuralbottom.Main[0].Radius + 0.035);
                var end = new Point(length + 0.3, covers.Bottom + flexuralbottom.Main[0].Radius + 0.035);
                pts.Add(start);
                pts.Add(end);
                secflexuralbottom.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                secflexuralbottom.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
            }
            else
            {
                var pts = new List<Point>();
                double bondmain, bondadded, bond;
                if (secflexuralbottom.Added.Count != 0)
                {
                    bondmain = SecRebar.HookBond(secflexuralbottom.Main[0].Diameter, fc, fy);
                    bondadded = SecRebar.HookBond(secflexuralbottom.Added[0].Diameter, fc, fy);
                }
                else
                {
                    bondmain = SecRebar.HookBond(secflexuralbottom.Main[0].Diameter, fc, fy);
                    bondadded = 0;
                }

                bond = Math.Max(bondmain, bondadded);
                var start = new Point(0 - bond, covers.Bottom + flexuralbottom.Main[0].Radius + 0.035);
                var start2 = new Point(start.X, start.Y + 0.1);
                var end = new Point(length + bond, covers.Bottom + flexuralbottom.Main[0].Radius + 0.035);
                var end2 = new Point(end.X, end.Y + 0.1);
                pts.Add(start2);
                pts.Add(start);
                pts.Add(end);
                pts.Add(end2);
                secflexuralbottom.Main[0].Polyline = new Polyline(pts.ToArray(), false);
                secflexuralbottom.Main[1].Polyline = secflexuralbottom.Main[0].Polyline;
                secflexuralbottom.Main[0].Polyline.XData["VALDANEX_SPND_FLEXURE"] = "1";
            }
        }

        /// <summary>
        /// Builds bottom then top secondary bars. It reads only the primary bars' Radius, not their
        /// polylines, so it does not depend on frontFlexuralView's polylines.
        /// </summary>
        private void frontSecFlexuralView()
        {
            frontSecBottomFlexuralView();
            frontSecTopFlexuralView();
        }

        /// <summary>
        /// Returns the secondary top polyline, then the secondary bottom one, each taken from the
        /// first Main bar of its layer.
        /// </summary>
        public Entities SecflexuretoEntity2()
        {
            var entities = new Entities();
            entities.Add(SecFlexural2[0][0].Polyline);
            entities.Add(SecFlexural2[1][0].Polyline);
            return entities;
        }

        /// <summary>
        /// Fresh outer list on each access; index 0 holds secflexuraltop.Main and index 1 holds
        /// secflexuralbottom.Main.
        /// </summary>
        private List<List<SecRebar>> SecFlexural2
        {
            get
            {
                List<List<SecRebar>> flexural = new List<List<SecRebar>>();
                flexural.Add(secflexuraltop.Main);
                flexural.Add(secflexuralbottom.Main);
                return flexural;
            }
        }

        /// <summary>
        /// Snapshot copy of SecFlexuralleadersFv, built anew on every access.
        /// </summary>
        private List<Leader> secflexuralleaderFv
        {
            get
            {
                var Result = new List<Leader>();
                foreach (var item in SecFlexuralleadersFv)
                {
                    Result.Add(item);
                }
                return Result;
            }
        }


        /// <summary>
        /// Adds each stored secondary-layer leader in insertion order.
        /// </summary>
        public Entities SecFlexuralleadersFvToEntity()
        {
            var entities = new Entities();
            foreach (var item in secflexuralleaderFv)
            {
                entities.Add(item);
            }
            return entities;
        }

        /// <summary>
        /// Adds one leader for the secondary top layer to SecFlexuralleadersFv, using the same
        /// label text rules as setFlexuralTxtFv. The anchor depends on the polyline shape. With
        /// mesh 1 the line has two points, so Segments[0] is its only segment. Otherwise
        /// Segments[1] is the horizontal run between the legs.
        /// </summary>
        private void setSecFlexuralTxtFv()
        {
            if (mesh == 1)
            {
                string txt1;
                var mainDiameter = secflexuraltop.Main[0].Diameter * 1000;
                var count = secflexuraltop.Main.Count;
                if (mainDiameter == 0)
                {
                    txt1 = "NO DESIGN";
                    // For "NO DESIGN" the anchor is a quarter of the line's length in from its
                    // left end. The leader then goes up and to the left by width / 2 times
                    // leaderFarness in each direction.
                    var farstart = new Point(secflexuraltop.Main[0].Polyline.Segments[0].StartPoint.X + secflexuraltop.Main[0].Polyline.Length / 4, (secflexuraltop.Main[0].Polyline.Segments[0].StartPoint.Y + secflexuraltop.Main[0].Polyline.Segments[0].EndPoint.Y) / 2);
                    var secstart = new Point(farstart.X - width / 2 * leaderFarness, farstart.Y + width / 2 * leaderFarness);
                    var leader = new Leader(txt1, new Point[] { farstart, secstart });
                    leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                    SecFlexuralleadersFv.Add(leader);
                }
                else
                {
                    txt1 = count.ToString() + "~" + mainDiameter.ToString();
                    // A designed layer anchors a quarter of the length in from the right end.
                    // Example: a line from -0.3 to 2.3 (length 2.6) gives x = 2.3 - 0.65 = 1.65.
                    // The leader then goes down and right by (0.15, -0.3) times leaderFarness.
                    var farstart = new Point(secflexuraltop.Main[0].Polyline.Segments[0].EndPoint.X - secflexuraltop.Main[0].Polyline.Length / 4, (secflexuraltop.Main[0].Polyline.Segments[0].StartPoint.Y + secflexuraltop.Main[0].Polyline.Segments[0].EndPoint.Y) / 2);
                    var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y - 0.3 * leaderFarness);

                    var leader = new Leader(txt1, new Point[] { farstart, secstart });
                    leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                    SecFlexuralleadersFv.Add(leader);
                }
            }
            else
            {
                string txt1;
                var mainDiameter = secflexuraltop.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    txt1 = "NO DESIGN";
                    // Outside mesh 1 the anchor sits 0.05 in from the run's right end. A "NO
                    // DESIGN" leader goes upward, while the designed cases below go downward.
                    var farstart = new Point(secflexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - 0.05, (secflexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + secflexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                    var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y + 0.3 * leaderFarness);
                    var leader = new Leader(txt1, new Point[] { farstart, secstart });
                    leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                    SecFlexuralleadersFv.Add(leader);

                }
                else
                {
                    if (secflexuraltop.Added.Count == 0)
                    {
                        txt1 = secflexuraltop.Main.Count.ToString() + "~" + mainDiameter.ToString();
                        var farstart = new Point(secflexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - 0.05, (secflexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + secflexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                        var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y - 0.3 * leaderFarness);
                        var leader = new Leader(txt1, new Point[] { farstart, secstart });
                        leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                        leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                        SecFlexuralleadersFv.Add(leader);
                    }
                    else
                    {
                        var diaAdded = secflexuraltop.Added[0].Diameter * 1000;
                        var mainCount = secflexuraltop.Main.Count;
                        var countAdded = secflexuraltop.Added.Count;
                        // Same merge rule as the primary label: equal scaled diameters sum the
                        // counts, and different diameters print "main~d+added~d".
                        if (mainDiameter == diaAdded)
                        {
                            txt1 = (mainCount + countAdded).ToString() + "~" + mainDiameter.ToString();
                        }
                        else
                        {
                            txt1 = mainCount.ToString() + "~" + mainDiameter.ToString() + "+" + countAdded.ToString() + "~" + diaAdded.ToString();
                        }
                        var farstart = new Point(secflexuraltop.Main[0].Polyline.Segments[1].EndPoint.X - 0.05, (secflexuraltop.Main[0].Polyline.Segments[1].StartPoint.Y + secflexuraltop.Main[0].Polyline.Segments[1].EndPoint.Y) / 2);
                        var secstart = new Point(farstart.X + 0.15 * leaderFarness, farstart.Y - 0.3 * leaderFarness);
                        var leader = new Leader(txt1, new Point[] { farstart, secstart });
                        leader.XData["VALDANEX_SPND_FLEXURE_LDR"] = "1";
                        leader.Annotation.XData["VALDANEX_SPND_FLEXURE_TXT"] = "1";
                        SecFlexuralleadersFv.Add(leader);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new list holding only the VerticalStirrup.Left bars. Changing the returned
        /// list does not change VerticalStirrup.Left itself.
        /// </summary>
        private List<SecRebar> FrontViewOfVerticalStirrup
        {
            get
            {
                var LeftList = new List<SecRebar>();
                LeftList.AddRange(VerticalStirrup.Left);
                return LeftList;
            }
        }
    }
    #endregion
}
