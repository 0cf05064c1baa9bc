/*
 * Picks reinforcing bar combinations for a spandrel section, places secondary flexural bars and
 * horizontal stirrup bars at coordinates inside it, and builds leader annotations and short text
 * summaries for the chosen bars. The three designer methods only read state and return four-value
 * arrays of [area mismatch, main size, added size, added count]. The position methods write each
 * bar's center and Section.Center from the shared width, height, covers and mesh fields and from
 * the primary top and bottom main bars. The text methods anchor leaders on those Section.Center
 * values, so a set's position method has to run before its leader builder. Where mesh is 1, bars
 * sit on the vertical centerline instead of at the left and right covers.
 */
using NorreLia.Application;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnitsNet;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        #region methods
        #region design

        /// <summary>
        /// Searches every main/added pair for the combination whose area comes closest, from either
        /// side, to flexuralReinforcment, using two main bars plus 0 to teddadAdditional added
        /// bars. Returns [|mismatch|, main, added, count]. If main or added is empty, no candidate
        /// exists and all four entries stay 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] flexuralDesigner(double As, List<double> main, List<double> added)
        {
            double[] designarray = new double[4];
            List<double> lossArea = new List<double>();
            List<double> mainlist = new List<double>();
            List<double> addedlist = new List<double>();
            List<double> numAddlist = new List<double>();
            foreach (double main1 in main)
            {
                foreach (double added1 in added)
                {
                    // The limit comes from teddadAdditional for this pair. Zero means the pair is
                    // tried with main bars only. A negative value runs no loop, so the pair adds
                    // no candidate.
                    int teddadadded = teddadAdditional(added1, main1);
                    int numas = 0;
                    if (teddadadded == 0)
                    {
                        // Only the two main bars are counted here, and the count recorded for this
                        // candidate is 0.
                        double loss = Math.Abs(flexuralReinforcment - 2 * rebarArea(main1));
                        lossArea.Add(loss);
                        mainlist.Add(main1);
                        addedlist.Add(added1);
                        numAddlist.Add(numas);
                        numas = numas + 1;
                    }
                    else
                    {
                        // With flexuralReinforcment 10, rebarArea(main) 3, rebarArea(added) 2 and
                        // a limit of 3, the mismatches are |10-6-2| = 2, |10-6-4| = 0 and |10-6-6|
                        // = 2, so i = 2 is the best choice for this pair.
                        for (int i = 1; i <= teddadadded; i++)
                        {
                            double loss = Math.Abs(flexuralReinforcment - 2 * rebarArea(main1) - i * rebarArea(added1));
                            lossArea.Add(loss);
                            mainlist.Add(main1);
                            addedlist.Add(added1);
                            numAddlist.Add(i);
                        }
                    }
                }

            }
            // The four parallel lists share one index per candidate. The first minimum wins a tie,
            // and that is the earliest main, then added, then count in loop order.
            if (lossArea.Count != 0)
            {
                double minArea = lossArea.Min();
                int index = lossArea.IndexOf(minArea);
                designarray[0] = minArea;
                designarray[1] = mainlist[index];
                designarray[2] = addedlist[index];
                designarray[3] = numAddlist[index];
            }
            return designarray;
        }

        /// <summary>
        /// Same search, but with a single main bar and always 1 to 3 added bars. teddadAdditional
        /// is not used. Example: requirement 10, rebarArea(main) 4 and rebarArea(added) 3 give
        /// |10-4-3| = 3, |10-4-6| = 0 and |10-4-9| = 3, so two added bars are chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] SingleflexuralDesigner(double As, List<double> main, List<double> added)
        {
            double[] designarray = new double[4];
            List<double> lossArea = new List<double>();
            List<double> mainlist = new List<double>();
            List<double> addedlist = new List<double>();
            List<double> numAddlist = new List<double>();
            foreach (double main1 in main)
            {
                // The count loop sits between the main and added loops, so a tie goes to the
                // earliest main, then the fewest added bars, then the earliest added size.
                for (int i = 1; i <= 3; i++)
                {
                    foreach (double added1 in added)
                    {
                        double loss = Math.Abs(flexuralReinforcment - rebarArea(main1) - i * rebarArea(added1));
                        lossArea.Add(loss);
                        mainlist.Add(main1);
                        addedlist.Add(added1);
                        numAddlist.Add(i);
                    }
                }

            }
            // With an empty main or added list, the array returns all zeros.
            if (lossArea.Count != 0)
            {
                double minArea = lossArea.Min();
                int index = lossArea.IndexOf(minArea);
                designarray[0] = minArea;
                designarray[1] = mainlist[index];
                designarray[2] = addedlist[index];
                designarray[3] = numAddlist[index];
            }
            return designarray;
        }

        /// <summary>
        /// Sizes an extra layer for whatever FlexuralReinforcment the current flexuraltop bars
        /// leave uncovered. Unlike flexuralDesigner, it keeps only candidates that provide more
        /// than the remainder and picks the smallest excess. An exact match (excess 0) is not kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] SecondDesigner(double As, List<double> main, List<double> added)
        {
            // A zero area on the first top main bar is treated as "nothing designed yet", and the
            // result is all zeros.
            if (flexuraltop.Main[0].Area == 0)
            {
                double[] array = new double[4];
                array[0] = 0;
                array[1] = 0;
                array[2] = 0;
                array[3] = 0;
                return array;
            }
            double na;
            // The area already provided is the bar count times the first bar's area, so every bar
            // in a group is assumed to match its first element.
            if (flexuraltop.Added.Count == 0)
            {
                na = FlexuralReinforcment - flexuraltop.Main.Count * flexuraltop.Main[0].Area;
            }
            else
            {
                // Example: requirement 20, two main bars of area 5 and one added bar of area 3
                // leave na = 20 - 10 - 3 = 7.
                na = FlexuralReinforcment - flexuraltop.Main.Count * flexuraltop.Main[0].Area -
                  flexuraltop.Added.Count * flexuraltop.Added[0].Area;
            }


            double[] designarray = new double[4];
            List<double> lossArea = new List<double>();
            List<double> mainlist = new List<double>();
            List<double> addedlist = new List<double>();
            List<double> numAddlist = new List<double>();
            // When the current bars already meet or exceed the requirement (na <= 0), no extra
            // layer is designed.
            if (na > 0)
            {
                foreach (double main1 in main)
                {
                    foreach (double added1 in added)
                    {
                        int teddadadded = teddadAdditional(added1, main1);
                        if (teddadadded == 0)
                        {
                            // A negative loss means this candidate covers na. It is stored as a
                            // positive excess so that Min finds the tightest cover.
                            double loss = na - 2 * rebarArea(main1);
                            int numas = 0;
                            if (loss < 0)
                            {
                                lossArea.Add(-1 * loss);
                                mainlist.Add(main1);
                                addedlist.Add(added1);
                                numAddlist.Add(numas);
                                numas = numas + 1;
                            }
                        }
                        else
                        {
                            for (int i = 1; i <= teddadadded; i++)
                            {
                                // Continuing na = 7 with rebarArea(main) 3, rebarArea(added) 2 and
                                // a limit of 2: i = 1 gives 7-6-2 = -1 (excess 1), and i = 2 gives
                                // -3 (excess 3). The first is chosen.
                                double loss = na - 2 * rebarArea(main1) - i * rebarArea(added1);
                                if (loss < 0)
                                {
                                    lossArea.Add(-1 * loss);
                                    mainlist.Add(main1);
                                    addedlist.Add(added1);
                                    numAddlist.Add(i);
                                }
                            }
                        }
                    }
                }
                // No candidate exceeded na, so the result is all zeros, the same shape as "not
                // needed".
                if (lossArea.Count == 0)
                {
                    designarray[0] = 0;
                    designarray[1] = 0;
                    designarray[2] = 0;
                    designarray[3] = 0;
                }
                else
                {
                    double minArea = lossArea.Min();
                    int index = lossArea.IndexOf(minArea);
                    designarray[0] = minArea;
                    designarray[1] = mainlist[index];
                    designarray[2] = addedlist[index];
                    designarray[3] = numAddlist[index];
                }
                return designarray;
            }
            else
            {
                designarray[0] = 0;
                designarray[1] = 0;
                designarray[2] = 0;
                designarray[3] = 0;
                return designarray;
            }
        }


        #endregion

        #region SetFlexural
        #region shear


        /// <summary>
        /// Returns a new list holding the same items as Flexuralleaders. Adding to or removing from
        /// it leaves Flexuralleaders unchanged.
        /// </summary>
        private List<Leader> flexuralleader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Leader> list = new List<Leader>();
                foreach (Leader item in Flexuralleaders)
                {
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Collects the flexural leaders into an Entities collection in the order they were added
        /// to Flexuralleaders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities FlexuralleaderToenity()
        {
            var entities = new Entities();
            foreach (Leader item in flexuralleader)
            {
                entities.Add(item);
            }
            return entities;
        }
        #endregion

        #region Flexural

        /// <summary>
        /// Adds leaders for the primary top flexural bars to Flexuralleaders. Each call appends, so
        /// repeated calls add duplicate leaders. Every leader and its annotation carry the same
        /// XData tags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFlexuralTxt()
        {
            if (mesh == 1)
            {
                string text;
                // The stored diameter is scaled by 1000 for display, and a scaled value of 0 marks
                // an undesigned bar.
                double mainDiameter = flexuraltop.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    text = "NO DESIGN";
                    var point0 = new Point(flexuraltop.Main[0].Section.Center.X, flexuraltop.Main[0].Section.Center.Y);
                    // The elbow point sits up and to the left of the bar by width times
                    // leaderFarness. The designed-bar branch below uses half that height.
                    var point1 = new Point(point0.X - width * leaderFarness, point0.Y + width * leaderFarness);
                    var leader = new Leader(text, point0, point1);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    Flexuralleaders.Add(leader);
                }
                else
                {
                    text = "~" + mainDiameter;
                    var point0 = new Point(flexuraltop.Main[0].Section.Center.X, flexuraltop.Main[0].Section.Center.Y);
                    var point1 = new Point(point0.X - width * leaderFarness, point0.Y + width / 2 * leaderFarness);
                    var leader = new Leader(text, point0, point1);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    Flexuralleaders.Add(leader);
                }
            }
            else
            {
                string text;
                // This path reads Main[0] before the count test below, so Main needs at least one
                // element to get this far.
                double mainDiameter = flexuraltop.Main[0].Diameter * 1000;
                int num = flexuraltop.Main.Count;
                if (num == 0 || mainDiameter == 0)
                {
                    text = "~?";
                    var point0 = new Point(flexuraltop.Main[0].Section.Center.X, flexuraltop.Main[0].Section.Center.Y);
                    // Both branches use fixed offsets scaled by leaderFarness: 0.15 and 0.16 to
                    // the left and 0.3 up. The leader ends in a short horizontal tail.
                    var point1 = new Point(point0.X - 0.15 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var point2 = new Point(point0.X - 0.16 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var leader = new Leader(text, point0, point1, point2);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    Flexuralleaders.Add(leader);
                }
                else
                {
                    // The label is count~diameter. For example, 3 bars with a scaled diameter of
                    // 16 read "3~16".
                    text = (flexuraltop.Main.Count).ToString() + "~" + (mainDiameter).ToString();
                    var length = text.Length * 0.15;
                    var point0 = new Point(flexuraltop.Main[0].Section.Center.X, flexuraltop.Main[0].Section.Center.Y);
                    var point1 = new Point(point0.X - 0.15 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var point2 = new Point(point0.X - 0.16 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var leader = new Leader(text, point0, point1, point2);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    Flexuralleaders.Add(leader);
                    if (flexuraltop.Added.Count == 0)
                    {
                    }
                    else
                    {
                        string addtext;
                        double addedDiameter = flexuraltop.Added[0].Diameter * 1000;
                        addtext = (flexuraltop.Added.Count).ToString() + "~" + (addedDiameter).ToString();
                        if (flexuraltop.Added.Count != 0)
                        {
                            // The added-bar leader starts at the last added bar and mirrors the
                            // main leader to the right, so the two labels do not overlap.
                            int ak = flexuraltop.Added.Count;
                            var point0add = new Point(flexuraltop.Added[ak - 1].Section.Center.X, flexuraltop.Added[ak - 1].Section.Center.Y);
                            var point1add = new Point(point0add.X + 0.15 * leaderFarness, point0add.Y + 0.3 * leaderFarness);
                            var point2add = new Point(point0add.X + 0.16 * leaderFarness, point0add.Y + 0.3 * leaderFarness);
                            var leaderadd = new Leader(addtext, point0add, point1add, point2add);
                            leaderadd.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                            leaderadd.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                            Flexuralleaders.Add(leaderadd);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Builds the text summary of the primary top bars, returned as an object holding a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object setFlexuralResponse()
        {
            object text = null;
            if (mesh == 1)
            {
                var mainDiameter = flexuraltop.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    var num = flexuraltop.Main.Count;
                    // In the mesh == 1 branch, an undesigned bar gives an empty string.
                    text = "";
                    return text;
                }

                text = (flexuraltop.Main.Count).ToString() + "~" + (mainDiameter).ToString();
                return text;
            }
            else
            {
                var mainDiameter = flexuraltop.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    // In this branch an undesigned bar leaves text as null, so callers receive
                    // null rather than "".
                    var num = flexuraltop.Main.Count;
                }
                else
                {
                    text = (flexuraltop.Main.Count).ToString() + "~" + (mainDiameter).ToString();
                    if (flexuraltop.Added.Count == 0)
                    {
                        text = text;
                    }
                    else
                    {
                        string addtext;
                        double addedDiameter = flexuraltop.Added[0].Diameter * 1000;
                        addtext = (flexuraltop.Added.Count).ToString() + "~" + (addedDiameter).ToString();
                        // Main and added groups are joined with "+". For example, 3 main at 16 and
                        // 2 added at 12 give "3~16+2~12".
                        text = text + "+" + addtext;
                    }
                }
                return text;
            }
        }
        #endregion
        #region Additional

        /// <summary>
        /// Places the secondary top bars just below the primary top layer. Each y value subtracts
        /// the primary top main radius and a fixed 0.035 from the top cover line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setSecFlexuralTopPosition()
        {
            if (mesh == 1)
            {
                var mainrebar = secflexuraltop.Main[0];
                mainrebar.center = new Point(width / 2, height - covers.Top - mainrebar.Radius - flexuraltop.Main[0].Radius - 0.035);
                mainrebar.Section.Center = mainrebar.center;
                mainrebar.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // When mesh is 1, the added bars are stacked downward on the centerline within a
                // fixed 0.25. With 3 added bars the space is 0.0625, so the offsets are 0.0625,
                // 0.125 and 0.1875.
                double length = 0.25;
                double space = length / (secflexuraltop.Added.Count + 1);
                double move = space;
                foreach (SecRebar item in secflexuraltop.Added)
                {
                    // Unlike the main bar, this y does not subtract the added bar's own radius.
                    item.center = new Point(width / 2, height - covers.Top - move - flexuraltop.Main[0].Radius - 0.035);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    move += space;
                }
            }
            else
            {
                // This guard tests the bottom secondary set's main count, not the top set's. When
                // the bottom set has no main bars, the top bars keep their previous positions.
                if (secflexuralbottom.Main.Count == 0) { }
                else
                {
                    // Main[0] goes against the left cover and Main[1] against the right, so the
                    // top set needs at least two main bars here.
                    var mainleftrebar = secflexuraltop.Main[0];
                    mainleftrebar.center = new Point(covers.Left + mainleftrebar.Radius, height - covers.Top - mainleftrebar.Radius - flexuraltop.Main[0].Radius - 0.035);
                    mainleftrebar.Section.Center = mainleftrebar.center;
                    mainleftrebar.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                    var mainrightrebar = secflexuraltop.Main[1];
                    mainrightrebar.center = new Point(width - covers.Right - mainrightrebar.Radius, height - covers.Top - mainrightrebar.Radius - flexuraltop.Main[0].Radius - 0.035);
                    mainrightrebar.Section.Center = mainrightrebar.center;
                    mainrightrebar.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                    // This is the distance between the two main bar centers. With width 0.3, side
                    // covers 0.04 and radii 0.008, it is 0.3 - 0.08 - 0.016 = 0.204.
                    double lenght = width - covers.Left - covers.Right - mainleftrebar.Radius - mainrightrebar.Radius;
                    // n added bars split that distance into n + 1 equal gaps. With 2 bars the
                    // space is 0.068, so x = 0.048 + 0.068 = 0.116 and then 0.184, strictly
                    // between the main bars.
                    double space = lenght / (secflexuraltop.Added.Count + 1);
                    double move = space;
                    foreach (SecRebar item in secflexuraltop.Added)
                    {
                        item.center = new Point(covers.Left + mainleftrebar.Radius + move, height - covers.Top - item.Radius - flexuraltop.Main[0].Radius - 0.035);
                        item.Section.Center = item.center;
                        item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                        move += space;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the top placement upward from the bottom cover. The vertical offset still uses
        /// the primary top main radius, not the bottom one, together with the fixed 0.035.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setSecFlexuralBottomPosition()
        {
            if (mesh == 1)
            {
                var mainrebar = secflexuralbottom.Main[0];
                mainrebar.center = new Point(width / 2, covers.Bottom + mainrebar.Radius + flexuraltop.Main[0].Radius + 0.035);
                mainrebar.Section.Center = mainrebar.center;
                mainrebar.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                double length = 0.25;
                double space = length / (secflexuralbottom.Added.Count + 1);
                double move = space;
                foreach (SecRebar item in secflexuralbottom.Added)
                {
                    // Added bars climb from the bottom reference in steps of 0.25 / (count + 1).
                    item.center = new Point(width / 2, covers.Bottom + move + flexuraltop.Main[0].Radius + 0.035);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    move += space;
                }
            }
            else
            {
                // When the bottom secondary set has no main bars, nothing is moved. Otherwise it
                // needs at least two main bars.
                if (secflexuralbottom.Main.Count == 0) { }
                else
                {
                    var mainleftrebar = secflexuralbottom.Main[0];
                    mainleftrebar.center = new Point(covers.Left + mainleftrebar.Radius, covers.Bottom + mainleftrebar.Radius + flexuraltop.Main[0].Radius + 0.035);
                    mainleftrebar.Section.Center = mainleftrebar.center;
                    mainleftrebar.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                    var mainrightrebar = secflexuralbottom.Main[1];
                    mainrightrebar.center = new Point(width - covers.Right - mainrightrebar.Radius, covers.Bottom + mainrightrebar.Radius + flexuraltop.Main[0].Radius + 0.035);
                    mainrightrebar.Section.Center = mainrightrebar.center;
                    mainrightrebar.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                    double lenght = width - covers.Left - covers.Right - mainleftrebar.Radius - mainrightrebar.Radius;
                    double space = lenght / (secflexuralbottom.Added.Count + 1);
                    double move = space;
                    foreach (SecRebar item in secflexuralbottom.Added)
                    {
                        // The added bars share the spacing rule of the top set, evenly spaced
                        // between the left and right main bar centers.
                        item.center = new Point(covers.Left + mainleftrebar.Radius + move, covers.Bottom + item.Radius + flexuraltop.Main[0].Radius + 0.035);
                        item.Section.Center = item.center;
                        item.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                        move += space;
                    }
                }
            }
        }

        /// <summary>
        /// Top and bottom placement are independent of each other. Both read the primary
        /// flexuraltop bars, so those must already exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setSecFlexuralPosition()
        {
            setSecFlexuralTopPosition();
            setSecFlexuralBottomPosition();
        }

        /// <summary>
        /// Flattens every list in SecFlexural into one Entities collection of bar sections, in list
        /// order and then bar order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities SecflexuretoEntity()
        {
            var entities = new Entities();
            foreach (List<SecRebar> item in SecFlexural)
            {
                foreach (SecRebar item1 in item)
                {
                    entities.Add(item1.Section);
                }
            }
            return entities;
        }
        /// <summary>
        /// Returns a new list with the same items as SecFlexuralleaders, so the caller can add or
        /// remove without changing the stored list.
        /// </summary>
        private List<Leader> Secflexuralleader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Leader> list = new List<Leader>();
                foreach (Leader item in SecFlexuralleaders)
                {
                    list.Add(item);
                }

                return list;
            }
        }

        /// <summary>
        /// Adds leaders to SecFlexuralleaders. The label diameter always comes from the bottom
        /// secondary main bar, even where the anchor is another bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setSecFlexuralTxt()
        {
            if (mesh == 1)
            {
                string text;
                double mainDiameter = secflexuralbottom.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    text = "~?";
                    // In the undesigned case with mesh 1, the leader is anchored on the secondary
                    // top main bar.
                    var point0 = new Point(secflexuraltop.Main[0].Section.Center.X, secflexuraltop.Main[0].Section.Center.Y);
                    var point1 = new Point(point0.X - width * leaderFarness, point0.Y + (width / 2) * leaderFarness);
                    var leader = new Leader(text, point0, point1);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    SecFlexuralleaders.Add(leader);
                }
                else
                {
                    text = "~" + mainDiameter;
                    // In the designed case with mesh 1, the anchor is the primary top main bar,
                    // not a secondary bar.
                    var point0 = new Point(flexuraltop.Main[0].Section.Center.X, flexuraltop.Main[0].Section.Center.Y);
                    var point1 = new Point(point0.X - width * leaderFarness, point0.Y + (width / 2) * leaderFarness);

                    var leader = new Leader(text, point0, point1);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    SecFlexuralleaders.Add(leader);
                }
            }
            else
            {
                string text;
                // When mesh is not 1, labels and anchors come only from the bottom secondary set,
                // and Main[0] is read before the count test.
                double mainDiameter = secflexuralbottom.Main[0].Diameter * 1000;
                int num = secflexuralbottom.Main.Count;
                if (num == 0 || mainDiameter == 0)
                {
                    text = "~?";
                    var point0 = new Point(secflexuralbottom.Main[0].Section.Center.X, secflexuralbottom.Main[0].Section.Center.Y);
                    var point1 = new Point(point0.X - 0.15 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var point2 = new Point(point0.X - 0.16 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var leader = new Leader(text, point0, point1, point2);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    SecFlexuralleaders.Add(leader);
                }
                else
                {
                    text = (num).ToString() + "~" + (mainDiameter).ToString();
                    var point0 = new Point(secflexuralbottom.Main[0].Section.Center.X, secflexuralbottom.Main[0].Section.Center.Y);
                    var point1 = new Point(point0.X - 0.15 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var point2 = new Point(point0.X - 0.16 * leaderFarness, point0.Y + 0.3 * leaderFarness);
                    var leader = new Leader(text, point0, point1, point2);
                    leader.XData["VALDANEX_SPND_SEC_FLEXURAL_LDR"] = "1";
                    leader.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_TXT"] = "1";
                    SecFlexuralleaders.Add(leader);
                    if (secflexuralbottom.Added.Count == 0)
                    {
                    }
                    else
                    {
                        string addtext;
                        double addedDiameter = secflexuralbottom.Added[0].Diameter * 1000;
                        addtext = (secflexuralbottom.Added.Count).ToString() + "~" + (addedDiameter).ToString();
                        if (secflexuralbottom.Added.Count != 0)
                        {
                            
                            // This leader starts at the first added bar, not the last as in
                            // setFlexuralTxt. Its XData keys differ from the main leader's, so
                            // added-bar leaders can be told apart.
                            var point0add = new Point(secflexuralbottom.Added[0].Section.Center.X, secflexuralbottom.Added[0].Section.Center.Y);
                            var point1add = new Point(point0add.X + 0.15 * leaderFarness, point0add.Y + 0.3 * leaderFarness);
                            var point2add = new Point(point0add.X + 0.16 * leaderFarness, point0add.Y + 0.3 * leaderFarness);
                            var leaderadd = new Leader(addtext, point0add, point1add, point2add);
                            leaderadd.XData["VALDANEX_SPND_SEC_FLEXURAL_ADDITIONAL_LDR"] = "1";
                            leaderadd.Annotation.XData["VALDANEX_SPND_SEC_FLEXURAL_ADDITIONAL_TXT"] = "1";
                            SecFlexuralleaders.Add(leaderadd);
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Wraps the copied secondary leaders in an Entities collection, in insertion order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities SecFlexuralleaderToenity()
        {
            var entities = new Entities();
            foreach (Leader item in Secflexuralleader)
            {
                entities.Add(item);
            }
            return entities;
        }

        /// <summary>
        /// Summarizes the bottom secondary bars as "count~diameter", adding "+count~diameter" for
        /// added bars when mesh is not 1. An undesigned main bar gives an empty string in both
        /// branches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object setSecFlexuralResponse()
        {
            object text = null;
            if (mesh == 1)
            {
                var mainDiameter = secflexuralbottom.Main[0].Diameter * 1000;
                if (mainDiameter == 0)
                {
                    var num = secflexuralbottom.Main.Count;
                    text = "";
                    return text;
                }

                text = (secflexuralbottom.Main.Count).ToString() + "~" + (mainDiameter).ToString();
                return text;
            }


            // When mesh is not 1, the method also reads Main[0] first, so an empty main list is
            // not handled here.
            var bottomMainDiameter = secflexuralbottom.Main[0].Diameter * 1000;
            if (bottomMainDiameter == 0)
            {
                var num = secflexuralbottom.Main.Count;
                text = "";
                return text;
            }

            text = (secflexuralbottom.Main.Count).ToString() + "~" + (bottomMainDiameter).ToString();

            // With no added bars, only the main group is returned, with no trailing "+".
            var count1 = secflexuralbottom.Added.Count;
            if (count1 == 0)
            {
                return text;
            }


            string addtext;
            double addedDiameter = secflexuralbottom.Added[0].Diameter * 1000;
            addtext = count1 + "~" + (addedDiameter).ToString();
            return text + "+" + addtext;

        }
        #endregion
        #region HorizontalStirrup

        /// <summary>
        /// Builds a new list of the left stirrup bars followed by the right ones. Entity order
        /// depends on this.
        /// </summary>
        private List<SecRebar> HShearal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<SecRebar> list = new List<SecRebar>();
                list.AddRange(horizontalStirrup.Left);
                list.AddRange(horizontalStirrup.Right);

                return list;
            }
        }


        #endregion
        #endregion

        #region Set-Shear
        /// <summary>
        /// Returns the sections of all horizontal stirrup bars, left side first, then right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities HshearaltoEntity()
        {
            Entities entities = new Entities();
            foreach (SecRebar item in HShearal)
            {
                entities.Add(item.Section);
            }
            return entities;
        }

        #region Position
        /// <summary>
        /// Spreads the left horizontal bars evenly between the center of the primary bottom main
        /// bar and the center of the primary top main bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setLeftHorizontalStirrupPosition()
        {
            if (mesh == 1)
            {
                var bottomMain = flexuralbottom.Main[0];
                var topMain = flexuraltop.Main[0];
                // Example: height 0.6, covers 0.04 top and bottom, and both radii 0.01 give a span
                // of 0.5.
                double lenght = height - covers.Top - covers.Bottom - bottomMain.Radius - topMain.Radius;
                // With 4 bars the space is 0.1, so the y values are 0.05 + 0.1 = 0.15, then 0.25,
                // 0.35 and 0.45. No bar lands on a main bar center.
                double space = lenght / (horizontalStirrup.Left.Count + 1);
                double move = space;        
                foreach (SecRebar item in horizontalStirrup.Left)
                {
                    // When mesh is 1, the single column sits on the vertical centerline.
                    item.center = new Point(width / 2, covers.Bottom + bottomMain.Radius + move);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_HORIZONTAL"] = "1";
                    move += space;
                }
            }
            else
            {
                var bottomMain = flexuralbottom.Main[0];
                var topMain = flexuraltop.Main[0];
                double lenght = height - covers.Top - covers.Bottom - bottomMain.Radius - topMain.Radius;
                double space = lenght / (horizontalStirrup.Left.Count + 1);
                double move = space;              
                foreach (SecRebar item in horizontalStirrup.Left)
                {
                    
                    // Otherwise x lines up with the left main bar column. It is offset from the
                    // cover by the bottom main bar's radius.
                    item.center = new Point(covers.Left + bottomMain.Radius, covers.Bottom + bottomMain.Radius + move);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_HORIZONTAL"] = "1";
                    move += space;
                }
            }

        }

        /// <summary>
        /// Places the right-side column. When mesh is 1, the centerline column from the left method
        /// is the only one, so nothing is moved here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setRightHorizontalStirrupPosition()
        {
            if (mesh == 1)
            {
            }
            else
            {
                var bottomMain = flexuralbottom.Main[0];
                var topMain = flexuraltop.Main[0];
                double lenght = height - covers.Bottom - covers.Top - bottomMain.Radius - topMain.Radius;
                double space = lenght / (horizontalStirrup.Right.Count + 1);
                double move = space;
                foreach (SecRebar item in horizontalStirrup.Right)
                {
                    // Mirrors the left column against the right cover. The vertical spacing is the
                    // same as on the left, but it is based on the right bar count.
                    item.center = new Point(width - covers.Right - bottomMain.Radius, covers.Bottom + bottomMain.Radius + move);
                    item.Section.Center = item.center;
                    item.Section.XData["VALDANEX_SPND_SEC_HORIZONTAL"] = "1";
                    move += space;
                }
            }
        }

        /// <summary>
        /// The left and right sides are placed independently. Both need flexuralbottom and
        /// flexuraltop to have at least one main bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setHorizontalStirrupPosition()
        {
            setLeftHorizontalStirrupPosition();
            setRightHorizontalStirrupPosition();
        }
        #endregion

        #region Design

        /// <summary>
        /// The clear height between the outer faces of the bottom and top main bars uses full
        /// diameters. Example: 0.6 - 0.04 - 0.04 - 0.02 - 0.02 = 0.48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double CrossHorizontalStirrupDomain()
        {
            var bottomMain = flexuralbottom.Main[0];
            var topMain = flexuraltop.Main[0];
            return height - covers.Top - covers.Bottom - bottomMain.Diameter - topMain.Diameter;
        }
        /// <summary>
        /// For each size in phis, finds the widest spacing whose two-leg area per length meets
        /// avpers, then returns the lightest option as [size, spacing, 0]. The third entry is never
        /// set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] HstirrupCreator(double avpers, List<double> phis)
        {
            double[] array = new double[3];
            List<double> value = new List<double>();
            List<double> space = new List<double>();
            List<double> areai = new List<double>();

            foreach (double item in phis)
            {
                // Spacings run from 0.4 down to HorizontalMinSpacing by repeated subtraction, so
                // each one is only approximately 0.4 - k * 0.025. The first spacing that passes
                // wins, which makes it the widest valid one for that size.
                for (double item1 = 0.4; item1 >= HorizontalMinSpacing; item1 -= 0.025)
                {
                    // Factor 2 counts two legs per stirrup.
                    double areaitem = 2 * rebarArea(item);
                    double pace = areaitem / item1;
                    // Example: a rebarArea of 1 and avpers of 6 give 5.0 at 0.4, 5.33 at 0.375,
                    // 5.71 at 0.35 and 6.15 at 0.325, so 0.325 is taken if HorizontalMinSpacing
                    // allows it.
                    if (pace >= avpers)
                    {
                        // The bar count over the height between covers is left unrounded, so the
                        // weight changes smoothly with spacing.
                        double cantity = (height - covers.Bottom - covers.Top) / item1;
                        // The weight is the unrounded count times the two-leg area times length
                        // times the constant 7870. It is only used to compare candidates.
                        double weigth = cantity * areaitem * length * 7870;
                        areai.Add(item);
                        value.Add(weigth);
                        space.Add(item1);                        
                        break;
                    }
                }
            }

            // If no diameter reaches avpers at any allowed spacing, value is empty and the array
            // is returned as all zeros. When weights tie, IndexOf returns the earliest diameter
            // in phis.
            if (value.Count == 0)
            {
                return array;
            }
            // Sizes that never reached avpers add no entry, so the three lists stay aligned by
            // index.
            double minvalue = value.Min();
            int ind = value.IndexOf(minvalue);
            array[0] = areai[ind];
            array[1] = space[ind];
            return array;
        }
        #endregion
        #endregion

        #region Shear

        /// <summary>
        /// Returns a new list with the same items as shearalleaders, so callers cannot change the
        /// stored list through it.
        /// </summary>
        private List<Leader> shearalleader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Leader> list = new List<Leader>();
                foreach (Leader item in shearalleaders)
                {
                    list.Add(item);
                }

                return list;
            }
        }


        /// <summary>
        /// Wraps the shear leaders in an Entities collection in the order they are stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities ShearalleaderToenity()
        {
            var entities = new Entities();
            foreach (Leader item in shearalleader)
            {
                entities.Add(item);
            }
            return entities;
        }


        #endregion
        #endregion

    }



}
