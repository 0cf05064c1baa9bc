/*
 * Lays out the front view of a spandrel's stirrups as polylines, builds the text leaders that
 * label them, and hands both out as Entities collections tagged with XData keys. The position
 * setters fill the Polyline of each bar in VerticalStirrup.Left and horizontalStirrup.Left. The
 * text setters read those polylines' first segments, so they must run after the positions are set.
 * Leaders are appended to the verticalleadersFv and horizontalleadersFv lists, so calling a text
 * setter twice adds a second leader. mesh picks between a two-point leader style (mesh == 1) and a
 * three-point one, and userUnit sets the unit of the printed step.
 */
using NorreLia.Application;
using NorreLia.Spandrel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        /// <summary>
        /// Returns the distance between the bottom-left and bottom-right cover corners; both share
        /// Y = covers.Bottom, so this is |length - covers.Left - covers.Right|, e.g. length 3 with
        /// covers of 0.05 gives 2.9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double VerticalStirrupDomain()
        {
            Point p1 = new Point(covers.Left, covers.Bottom);
            Point p2 = new Point(length - covers.Right, covers.Bottom);
            return Math.Sqrt(Math.Pow(p1.X - p2.X, 2) + Math.Pow(p1.Y - p2.Y, 2));
        }

        /// <summary>
        /// Places the vertical stirrups evenly across the clear length: bar k is the vertical base
        /// line offset by k * step, so the first sits on the left cover line and the last is d away
        /// from it. Example: length 3, side covers 0.05 and 5 bars give d = 2.9 and step = 0.725,
        /// so the offsets are 0, 0.725, 1.45, 2.175 and 2.9. With one bar, step divides by zero,
        /// but that bar still gets offset 0 and step is never applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfLeftVerticalStirrupPosition()
        {
            List<Point> path = new List<Point>();
            double d = length-covers.Left-covers.Right;                                    
            double step = d / (VerticalStirrup.Left.Count - 1);
            Point start = new Point(0 + covers.Left, covers.Bottom);
            // The top point takes its X from covers.Left as well, so the base line is
            // vertical.
            Point end = new Point(0 + covers.Left, height - covers.Top);
            path.Add(start);path.Add(end);
            int Count = VerticalStirrup.Left.Count;
            Polyline Line0 = new Polyline(path.ToArray(), false);            
            Line baseLine = new Line(start, end);
            double slideVal = 0;
            // Each bar gets its own offset copy of Line0, tagged so the drawn lines can be found
            // as vertical stirrups.
            foreach (SecRebar a in VerticalStirrup.Left)
            {
                a.Polyline = Line0.Offset(slideVal);                
                a.Polyline.XData["VALDANEX_SPND_VERTICAL"] = "1";
                slideVal += step;

            }
            // Only the last bar carries the concrete and steel strengths, scaled by 10; the list
            // needs at least one bar, since the index is Count - 1.
            Count= VerticalStirrup.Left.Count;
            VerticalStirrup.Left[Count-1].Polyline.XData["SAZE_BAR_FC"] = fc*10;
            VerticalStirrup.Left[Count - 1].Polyline.XData["SAZE_BAR_FY"] = fy*10;
        }

        /// <summary>
        /// Only the left set of vertical stirrups is laid out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfVerticalStirrup()
        {
            //Left
            setFrontViewOfLeftVerticalStirrupPosition();            
        }

        /// <summary>
        /// Collects the polylines of FrontViewOfVerticalStirrup, so the positions must be set first
        /// or the entries carry whatever Polyline the bars held before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities FrontViewVerticaltoEntity()
        {
            Entities _entities= new Entities();
            foreach (SecRebar a in FrontViewOfVerticalStirrup)
            {
                _entities.Add(a.Polyline);
            }

            return _entities;
        }

        #region verticalleader
        /// <summary>
        /// Returns a new list holding the same Leader objects as verticalleadersFv, so callers can
        /// change the list without touching the stored one.
        /// </summary>
        private List<Leader> verticalleaderFv { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Leader> _Vleaders = new List<Leader>();
                foreach (Leader a in verticalleadersFv)
                {
                    _Vleaders.Add(a);
                }

                return _Vleaders;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities VerticalleaderToEntity()
        {
            Entities _entities = new Entities();
            foreach (Leader a in verticalleaderFv)
            {
                _entities.Add(a);
            }

            return _entities;
        }

        /// <summary>
        /// Builds one label leader for the vertical stirrups. The diameter is scaled by 1000, and
        /// the step is scaled by 1000, 100 or 1 for "mm", "cm" or "m". Any other userUnit leaves
        /// the step at 0. Both branches read Left[1], so at least two bars are required.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setverticalTxtFv()
        {
            if (mesh == 1)
            {
                string line1, line2, line3;
                double diameter = VerticalStirrup.Left[0].Diameter * 1000;
                int amount = VerticalStirrup.Left.Count;
                double vstep = 0; 
                if (userUnit == "mm")
                {
                    vstep = VerticalStirrup.Step * 1000;
                }
                else if (userUnit == "cm")
                {
                    vstep = VerticalStirrup.Step * 100;
                }
                else if (userUnit == "m")
                {
                    vstep = VerticalStirrup.Step;
                }
                // settingControl == 1 puts the count in front, e.g. 5 bars, diameter 12, step 20
                // gives "5~12@20"; otherwise it gives "~12@20  n=5".
                if (settingControl == 1)
                {
                    line1 = amount.ToString() + "~" + diameter.ToString();
                    line3 = "";
                }
                else
                {
                    line1 = "~" + diameter.ToString();
                    line3 = "  n=" + amount.ToString();
                }
                line2 = "@" + vstep.ToString();
                
                // The leader starts at the start point of the second bar's first segment, raised
                // by half the width times scale, and runs down and to the right, scaled by
                // leaderFarness.
                Point start = new Point((VerticalStirrup.Left[1].Polyline.Segments[0].StartPoint.X), VerticalStirrup.Left[1].Polyline.Segments[0].StartPoint.Y + ((width / 2) * scale));
                Point end = new Point(start.X + (width / 2) * leaderFarness, start.Y - (width) * leaderFarness);
                Leader lg = new Leader(line1 + line2 + line3, new Point[] { start, end });
                // SAZE_N_LIST records which leader style was used: 1 for this two-point form, 2
                // for the three-point form below.
                lg.Annotation.XData["SAZE_N_LIST"] = 1;
                lg.XData["VALDANEX_SPND_VERTICAL_LDR"] = "1";
                lg.Annotation.XData["VALDANEX_SPND_VERTICAL_TXT"] = "1";
                verticalleadersFv.Add(lg);
            }
            else
            {
                string line1, line2, line3;
                double diameter = VerticalStirrup.Left[0].Diameter * 1000;
                int amount = VerticalStirrup.Left.Count;
                double vstep = 0;
                if (userUnit == "mm")
                {
                    vstep = VerticalStirrup.Step * 1000;
                }
                else if (userUnit == "cm")
                {
                    vstep = VerticalStirrup.Step * 100;
                }
                else if (userUnit == "m")
                {
                    vstep = VerticalStirrup.Step;
                }
                if (settingControl == 1)
                {
                    line1 = amount.ToString() + "~" + diameter.ToString();
                    line3 = "";
                }
                else
                {
                    line1 = "~" + diameter.ToString();
                    line3 = "  n=" + amount.ToString();
                }
                line2 = "@" + vstep.ToString();
                int vline = VerticalStirrup.Left.Count;
                // X is the midpoint of the last bar's first segment and Y the midpoint of the
                // second bar's, so the leader starts at mid-height near the right-most vertical
                // stirrup.
                Point start = new Point((VerticalStirrup.Left[vline - 1].Polyline.Segments[0].StartPoint.X + VerticalStirrup.Left[vline - 1].Polyline.Segments[0].EndPoint.X) / 2,
                    (VerticalStirrup.Left[1].Polyline.Segments[0].StartPoint.Y + VerticalStirrup.Left[1].Polyline.Segments[0].EndPoint.Y) / 2);
                // The center point rises by 0.3 and moves right by 0.15 (both times
                // leaderFarness). The end adds only 0.01 more in X at the same height, which
                // leaves a short horizontal tail where the text sits.
                Point center = new Point(start.X + (0.15) * leaderFarness, start.Y + (0.3) * leaderFarness);
                Point end = new Point(start.X + (0.16) * leaderFarness, start.Y + (0.3) * leaderFarness);

                Leader lg = new Leader(line1 + line2 + line3, new Point[] { start, center, end });
                lg.Annotation.XData["SAZE_N_LIST"] = 2;
                lg.XData["VALDANEX_SPND_VERTICAL_LDR"] = "1";
                lg.Annotation.XData["VALDANEX_SPND_VERTICAL_TXT"] = "1";
                verticalleadersFv.Add(lg);
            }
        }
        #endregion

        #region HorizontalStirrup
        /// <summary>
        /// Returns a new list holding the left horizontal stirrups, which is all that is drawn for
        /// the horizontal set.
        /// </summary>
        private List<SecRebar> HShearalFv { 

            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<SecRebar> _hStirrap = new List<SecRebar>();
                _hStirrap.AddRange(horizontalStirrup.Left);
                return _hStirrap;
            }
        }

        /// <summary>
        /// Spreads the horizontal stirrups over the height between the first bottom and first top
        /// main bars. The clear height is split into Count + 1 equal gaps, so no stirrup lands on a
        /// main bar. Example: height 0.6, covers 0.05, both radii 0.01 gives 0.48, and 3 stirrups
        /// give a step of 0.12; the first line is at 0.05 + 0.01 + 0.12 = 0.18. The line runs from
        /// -Left + 0.05 to length + Right - 0.05, so it reaches past both ends of the span.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfLeftHorizontalStirrupPosition()
        {
            SecRebar BottomBar = flexuralbottom.Main[0];
            SecRebar TopBar = flexuraltop.Main[0];

            List<Point> path = new List<Point>();
            
            double footer_height = height - covers.Top - covers.Bottom-BottomBar.Radius- TopBar.Radius;
            double step = footer_height / (horizontalStirrup.Left.Count + 1);

            double slideVal = step;//space step
            Point start = new Point(0 - Left +0.05, covers.Bottom + (BottomBar.Radius)+slideVal);
            Point end = new Point(length + Right -0.05, covers.Bottom + (BottomBar.Radius)+slideVal);
            path.Add(start);
            path.Add(end);
            Polyline Line0 = new Polyline(path.ToArray(), false);
            // Bar 0 takes Line0 itself rather than an offset copy. Bar i takes Line0 offset by -i
            // * step, because slideVal starts at step and grows by step after each bar.
            horizontalStirrup.Left[0].Polyline = Line0;
            horizontalStirrup.Left[0].Polyline.XData["VALDANEX_SPND_HORIZONTAL"] = "1";
            for (int i = 1; i < horizontalStirrup.Left.Count; i++)
            {                                
                horizontalStirrup.Left[i].Polyline = Line0.Offset(- slideVal);
                horizontalStirrup.Left[i].Polyline.XData["VALDANEX_SPND_HORIZONTAL"] = "1";

                slideVal += step;
            }          
        }


        /// <summary>
        /// Only the left set of horizontal stirrups is laid out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFrontViewOfHorizontalStirrupPosition()
        {   
            //Left
            setFrontViewOfLeftHorizontalStirrupPosition();            
        }
        /// <summary>
        /// Returns the horizontal stirrup polylines, so the horizontal positions must be set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities FrontViewHorizontaltoEntity()
        {
            Entities _entities = new Entities();
            foreach (SecRebar a in HShearalFv)
            {
                _entities.Add(a.Polyline);
            }

            return _entities;
        }

        #region horizontalleader

        /// <summary>
        /// Returns a new list holding the same Leader objects as horizontalleadersFv.
        /// </summary>
        private List<Leader> horizontalleaderFv {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Leader> _Hleaders = new List<Leader>();
                foreach (Leader a in horizontalleadersFv)
                {
                    _Hleaders.Add(a);
                }

                return _Hleaders;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities HorizontalleaderToEntity()
        {
            Entities _entities = new Entities();
            foreach (Leader a in horizontalleaderFv)
            {
                _entities.Add(a);
            }

            return _entities;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sethorizontalTxtFv()
        {
            if (mesh == 1)
            {             
                int amount = horizontalStirrup.Left.Count;
                // odd() is true for an odd count; the branch below treats false as the case with one
                // leader on the right side.
                bool isOdd = odd(horizontalStirrup.Left.Count);
                string txt;
                double diameter = horizontalStirrup.Left[0].Diameter * 1000;
                double hstep = 0;
                if (userUnit == "mm")
                {
                    hstep = horizontalStirrup.Step * 1000;
                }
                else if (userUnit == "cm")
                {
                    hstep = horizontalStirrup.Step * 100;
                }
                else if (userUnit == "m")
                {
                    hstep = horizontalStirrup.Step;
                }
                if (diameter == 0)
                {
                    txt = "~?@" + hstep.ToString();
                }
                else
                {
                    txt = "~" + diameter.ToString() + "@" + hstep.ToString();
                }

                // For an even count the leader hangs from the end point of bar amount/2 - 1, the
                // lower of the two middle bars; e.g. 4 bars use bar 1. For Line0 that end point is
                // the right-hand end of the line.
                if (isOdd == false)
                {
                    //1 leader : right side
                    List<Point> path = new List<Point>();
                    Point start = new Point((horizontalStirrup.Left[amount / 2 - 1].Polyline.Segments[0].EndPoint.X), horizontalStirrup.Left[amount / 2 - 1].Polyline.Segments[0].EndPoint.Y);
                    Point end = new Point(start.X + (width / 2) * leaderFarness, start.Y + (width / 3) * leaderFarness);
                    Leader lg = new Leader(txt, new Point[] { start, end });
                    lg.XData["VALDANEX_SPND_HORIZONTAL_LDR"] = "1";
                    lg.Annotation.XData["VALDANEX_SPND_HORIZONTAL_TXT"] = "1";
                    horizontalleadersFv.Add(lg);
                }
                else
                {
                    List<Point> path = new List<Point>();
                    double end_x = 0, end_y = 0;
                    // An odd count of 1 gets its own case because amount / 2 - 1 would be -1;
                    // larger odd counts use bar amount/2 - 1, e.g. 5 bars use bar 1.
                    if (amount >= 2)
                    {
                        end_x = ((horizontalStirrup.Left[amount / 2 - 1].Polyline.Segments[0].EndPoint.X) - length / 2);
                        end_y = horizontalStirrup.Left[amount / 2 - 1].Polyline.Segments[0].EndPoint.Y;
                    }
                    else if(amount == 1)
                    {
                        end_x = ((horizontalStirrup.Left[0].Polyline.Segments[0].EndPoint.X) - length / 2);
                        end_y = horizontalStirrup.Left[0].Polyline.Segments[0].EndPoint.Y;
                    }
                    Point start = new Point(end_x, end_y);
                    // The start is moved left by half the length, and the end drops by half the
                    // height below the usual rise.
                    Point end = new Point(start.X + (width / 2) * leaderFarness, start.Y + (width / 3) * leaderFarness - (height/2));
                    Leader lg = new Leader(txt, new Point[] { start, end });
                    lg.XData["VALDANEX_SPND_HORIZONTAL_LDR"] = "1";
                    lg.Annotation.XData["VALDANEX_SPND_HORIZONTAL_TXT"] = "1";
                    horizontalleadersFv.Add(lg);
                }
            }
            else
            {
                int amount = horizontalStirrup.Left.Count;
                bool isOdd = odd(horizontalStirrup.Left.Count);
                string txt;
                double diameter = horizontalStirrup.Left[0].Diameter * 1000;
                double hstep = 0;
                if (userUnit == "mm")
                {
                    hstep = horizontalStirrup.Step * 1000;
                }
                else if (userUnit == "cm")
                {
                    hstep = horizontalStirrup.Step * 100;
                }
                else if (userUnit == "m")
                {
                    hstep = horizontalStirrup.Step;
                }
                if (diameter == 0)
                {
                    txt = "~?@" + hstep.ToString();
                }
                else
                {
                    txt = "~" + diameter.ToString() + "@" + hstep.ToString();
                }

                // The mesh-2 style starts 0.1 left of the chosen bar's end point and uses the same
                // three-point shape as the vertical mesh-2 leader.
                if (isOdd == false)
                {
                    List<Point> path = new List<Point>();
                    Point start = new Point(
                        (horizontalStirrup.Left[amount / 2 - 1].Polyline.Segments[0].EndPoint.X)-0.1,
                        horizontalStirrup.Left[amount / 2 - 1].Polyline.Segments[0].EndPoint.Y);
                    Point center = new Point(start.X + (0.15) * leaderFarness, start.Y + (0.3) * leaderFarness);
                    Point end = new Point(start.X + (0.16) * leaderFarness, start.Y + (0.3) * leaderFarness);
                    Leader lg = new Leader(txt, new Point[] { start, center,end });
                    lg.XData["VALDANEX_SPND_HORIZONTAL_LDR"] = "1";
                    lg.Annotation.XData["VALDANEX_SPND_HORIZONTAL_TXT"] = "1";
                    horizontalleadersFv.Add(lg);
                }
                else
                {
                    List<Point> path = new List<Point>();
                    // Math.Max keeps a single bar at index 0 instead of -1, e.g. 1 bar gives
                    // max(0, -1) = 0 and 5 bars give 1.
                    int line = Math.Max(0, amount / 2 - 1);
                    double end_x = (horizontalStirrup.Left[line].Polyline.Segments[0].EndPoint.X) - (0.1);
                    double end_y = horizontalStirrup.Left[line].Polyline.Segments[0].EndPoint.Y;
                    Point start = new Point(end_x, end_y);
                    double open_x = 0.15 * leaderFarness;
                    double open_y = 0.3 * leaderFarness;
                    Point center = new Point(start.X + open_x, start.Y + open_y);
                    double front_x = 0.16 * leaderFarness;
                    double front_y = 0.3 * leaderFarness;
                    Point end = new Point(start.X + front_x, start.Y + front_y);
                    Leader lg = new Leader(txt, new Point[] { start, center, end });
                    lg.XData["VALDANEX_SPND_HORIZONTAL_LDR"] = "1";
                    lg.Annotation.XData["VALDANEX_SPND_HORIZONTAL_TXT"] = "1";
                    horizontalleadersFv.Add(lg);
                }
            }
        }
      
        /// <summary>
        /// Returns the index amount / 2 - 1 in every branch, matching the bar the horizontal
        /// leaders hang from. For example, 4 or 5 bars give 1, but a single bar gives -1, unlike
        /// the Math.Max guard used for the mesh-2 leader.
        /// </summary>
        public int getHorizontalRebar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int line = 0;
                if (mesh == 1)
                {
                    int amount = horizontalStirrup.Left.Count;
                    bool isOdd = odd(horizontalStirrup.Left.Count);
                    if (isOdd == false)
                    {
                        line = amount / 2 - 1;
                    }
                    else
                    {
                        line = amount / 2 - 1;
                    }
                }
                else
                {
                    int amount = horizontalStirrup.Left.Count;
                    bool isOdd = odd(horizontalStirrup.Left.Count);
                    if (isOdd == false)
                    {
                        line = amount / 2 - 1;
                    }
                    else
                    {
                        line = amount / 2 - 1;
                    }
                }

                return line;
            }
        }
        #endregion
        #endregion
    }
}
