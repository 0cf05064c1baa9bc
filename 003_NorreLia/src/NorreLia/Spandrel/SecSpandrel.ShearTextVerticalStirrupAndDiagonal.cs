/*
 * Builds the drawing geometry and label text for a spandrel section's shear reinforcement:
 * horizontal stirrup leaders, vertical stirrup outlines and leaders, and diagonal bars set in rows
 * near the top and bottom faces. Nearly every step branches on mesh: when it is 1 a single
 * left-hand layer is drawn, otherwise left and right layers. The position methods write polylines
 * and centres into shared SecRebar objects, and the text methods then read them, so positions must
 * be set before leaders are built. The ToEntity methods gather the results into
 * Application.Entities for drawing, while VstirrupCreator and DiagonlDesigner pick bar sizes from
 * required areas using rebarArea.
 */
using NorreLia.Spandrel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        #region ShearalTxt

        //Set Text

        #region Set Text

        #region Set Text for left text
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setShearalTxt()
        {

            // Builds the horizontal stirrup label and adds one leader to shearalleaders. With mesh
            // 1 it reads the Left layer, otherwise the Right layer, so the chosen list must hold
            // at least one bar.
            if (mesh == 1)
            {
                // The diameter is scaled by 1000 whatever userUnit is, so a 0.016 diameter shows
                // as 16. Only the step follows userUnit.
                var txt = ""; double diameter = horizontalStirrup.Left[0].Diameter * 1000;
                // A step of 0.2 gives 200 for mm, 20 for cm and 0.2 for m. Any other userUnit
                // leaves dist at 0, so the label ends in @0.
                double dist = 0; if (userUnit == "mm") dist = horizontalStirrup.Step * 1000; else if (userUnit == "cm") dist = horizontalStirrup.Step * 100; else if (userUnit == "m") dist = horizontalStirrup.Step;
                // A zero diameter is shown as a question mark, giving text such as ~?@200.
                if (diameter == 0)
                {
                    txt = "~?@" + dist.ToString();
                }
                else
                {
                    txt = "~" + diameter.ToString() + "@" + dist.ToString();
                }
                // The arrow sits on the centre of the first left bar's section.
                Application.Point point1 = new Application.Point(horizontalStirrup.Left[0].Section.Center.X, horizontalStirrup.Left[0].Section.Center.Y);
                // The text point moves right by half the width and up by a third of it, both
                // scaled by leaderFarness. With width 0.3 and leaderFarness 1 that is 0.15 right
                // and 0.1 up.
                Application.Point point2 = new Application.Point(point1.X + width / 2 * leaderFarness, point1.Y + width / 3 * leaderFarness);
                Application.Leader leader = new Application.Leader(txt, point1, point2);
                // Both the leader and its annotation get their own XData tag with value 1, so each
                // can be found on its own later.
                leader.XData["VALDANEX_SPND_SEC_HORIZONTAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_HORIZONTAL_TXT"] = "1";
                shearalleaders.Add(leader);

            }
            else
            {
                // The same text rules as the mesh 1 branch apply, but the diameter comes from the
                // first Right bar.
                var txt = ""; double diameter = horizontalStirrup.Right[0].Diameter * 1000;
                double dist = 0; if (userUnit == "mm") dist = horizontalStirrup.Step * 1000; else if (userUnit == "cm") dist = horizontalStirrup.Step * 100; else if (userUnit == "m") dist = horizontalStirrup.Step;
                if (diameter == 0)
                {
                    txt = "~?@" + dist.ToString();
                }
                else
                {
                    txt = "~" + diameter.ToString() + "@" + dist.ToString();
                }
                // The leader points at the bar just below the middle of the Right list. For
                // example, with 6 bars it points at index 2. With a single bar it points at index 0.
                var midindex = Math.Max(0, horizontalStirrup.Right.Count / 2 - 1);
                Application.Point point1 = new Application.Point(horizontalStirrup.Right[midindex].Section.Center.X, horizontalStirrup.Right[midindex].Section.Center.Y);
                // Fixed offsets, not the width, place the bend 0.15 right and 0.3 up. The third
                // point adds a 0.01 run at that height, and all of these are scaled by
                // leaderFarness.
                Application.Point point2 = new Application.Point(point1.X + 0.15 * leaderFarness, point1.Y + 0.3 * leaderFarness);
                Application.Point point3 = new Application.Point(point1.X + 0.16 * leaderFarness, point1.Y + 0.3 * leaderFarness);
                Application.Leader leader = new Application.Leader(txt, point1, point2, point3);
                leader.XData["VALDANEX_SPND_SEC_HORIZONTAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_HORIZONTAL_TXT"] = "1";
                shearalleaders.Add(leader);
            }
        }
        #endregion

        #region Set respons for left text
        /// <summary>
        /// Returns the same text as setShearalTxt without building a leader. Here the step is
        /// multiplied by 1000 whatever userUnit says, so a 0.2 step reads 200.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object setSheralResponse()
        {
            if (mesh == 1)
            {
                var txt = ""; double diameter = horizontalStirrup.Left[0].Diameter * 1000;
                // Unlike setShearalTxt, an unknown userUnit cannot leave this value at 0.
                double dist = horizontalStirrup.Step * 1000;
                if (diameter == 0)
                {
                    txt = "~?@" + dist.ToString();
                }
                else
                {
                    txt = "~" + diameter.ToString() + "@" + dist.ToString();
                }

                return txt;
            }
            else
            {
                // Reads the Right layer, matching the leader branch of setShearalTxt.
                var txt = ""; double diameter = horizontalStirrup.Right[0].Diameter * 1000;
                double dist = horizontalStirrup.Step * 1000;
                if (diameter == 0)
                {
                    txt = "~?@" + dist.ToString();
                }
                else
                {
                    txt = "~" + diameter.ToString() + "@" + dist.ToString();
                }
                return txt;
            }
        }
        #endregion
        #endregion
        #endregion
        #region Vstirrup
        #region set Vstirup position
        /// <summary>
        /// Outlines the left vertical stirrup and stores the polyline on both
        /// MidVerticalStirrup.Left[0] and VerticalStirrup1.Left[0]. flexuraltop.Main,
        /// flexuralbottom.Main and VerticalStirrup.Left must already hold bars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setLeftVerticalStirrupPosition()
        {
            if (this.mesh == 1)
            {                
                // With mesh 1 the outline is a closed thin rectangle one bar diameter wide. Its
                // right edge sits at half the width less the top bar radius.
                var points = new List<Application.Point>();
                SecRebar mainBar;
                mainBar = MidVerticalStirrup.Left[0];
                // The bottom corner sits below the first bottom bar centre by the top bar radius
                // plus the stirrup radius, so the stirrup centre line clears the bar.
                Application.Point p1 = new Application.Point(width/2 - flexuraltop.Main[0].Radius, flexuralbottom.Main[0].center.Y - flexuraltop.Main[0].Radius - VerticalStirrup.Left[0].Radius);
                // The top corner sits above the first top bar centre by the same clearance. The
                // unary plus changes nothing.
                Application.Point p2 = new Application.Point(width / 2 - +flexuraltop.Main[0].Radius, flexuraltop.Main[0].center.Y + flexuraltop.Main[0].Radius + VerticalStirrup.Left[0].Radius);
                // p3 and p4 repeat p2 and p1 shifted left by mainBar's diameter. That diameter is
                // read here, before it is replaced at the end of the branch.
                Application.Point p3 = new Application.Point(p2.X - mainBar.Diameter, p2.Y);                
                Application.Point p4=new Application.Point(p1.X - mainBar.Diameter, p1.Y);                
                points.Add(p1); points.Add(p2); points.Add(p3);points.Add(p4);
                var polyline = new Application.Polyline(points.ToArray(), true);
                Application.Point point1 = new Application.Point(covers.Left - mainBar.Radius, covers.Top); Application.Point point2 = new Application.Point(covers.Left - mainBar.Radius, height - covers.Top);
                // The same polyline is given to both bars, and the XData tag is then set through
                // VerticalStirrup1.
                mainBar.Polyline = polyline;
                VerticalStirrup1.Left[0].Polyline = polyline;
                VerticalStirrup1.Left[0].Polyline.XData["VALDANEX_SPANDREL_SEC_VERTICAL"] = "1";
                // The drawn bar takes the diameter of VerticalStirrup.Left[0] only after its old
                // diameter has set the rectangle width.
                mainBar.Diameter = VerticalStirrup.Left[0].Diameter;
            }
            else
            {
                // Otherwise the outline is an open four-point path. It starts under the second
                // bottom bar, runs out past the outer side of the first bottom and top bars, and
                // ends above the second top bar, wrapping the bars on one side.
                var points = new List<Application.Point>();
                SecRebar mainBar;
                mainBar = MidVerticalStirrup.Left[0];
                // Offsets of the top bar radius plus the stirrup radius move the corners outside
                // the bars, so the stirrup centre line runs just clear of them.
                Application.Point p1 = new Application.Point(flexuralbottom.Main[1].center.X, flexuralbottom.Main[1].center.Y - flexuraltop.Main[0].Radius - VerticalStirrup.Right[0].Radius);
                Application.Point p2 = new Application.Point(flexuralbottom.Main[0].center.X - flexuraltop.Main[0].Radius - VerticalStirrup.Right[0].Radius, flexuralbottom.Main[0].center.Y - flexuraltop.Main[0].Radius - VerticalStirrup.Right[0].Radius);
                Application.Point p3 = new Application.Point(flexuraltop.Main[0].center.X - flexuraltop.Main[0].Radius - VerticalStirrup.Right[0].Radius, flexuraltop.Main[0].center.Y + flexuraltop.Main[0].Radius + VerticalStirrup.Right[0].Radius);
                Application.Point p4 = new Application.Point(flexuraltop.Main[1].center.X, flexuraltop.Main[1].center.Y +  flexuraltop.Main[0].Radius + VerticalStirrup.Right[0].Radius);
                points.Add(p1); points.Add(p2); points.Add(p3); points.Add(p4);
                // Passing false leaves the path open, unlike the closed mesh 1 rectangle.
                var polyline = new Application.Polyline(points.ToArray(), false);
                Application.Point point1 = new Application.Point(covers.Left - mainBar.Radius, covers.Top); Application.Point point2 = new Application.Point(covers.Left - mainBar.Radius, height - covers.Top);
                mainBar.Polyline = polyline;
                VerticalStirrup1.Left[0].Polyline = polyline;
                VerticalStirrup1.Left[0].Polyline.XData["VALDANEX_SPND_SEC_VERTICAL"] = "1";
                mainBar.Diameter = VerticalStirrup.Left[0].Diameter;
            }
        }
        /// <summary>
        /// With mesh 1 there is no right stirrup and nothing happens. Otherwise it mirrors the left
        /// path: it starts under the first bottom bar and wraps the outer side of the second bottom
        /// and top bars.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setRightVerticalStirrupPosition()
        {            
            if (mesh == 1)
            {

            }
            else
            {
                
                var points = new List<Application.Point>();
                // Vertical offsets use twice the stirrup radius, one radius more than the left
                // path. The two horizontal legs overlap between the bar centres, so this keeps
                // them at different heights.
                Application.Point p1 = new Application.Point(flexuralbottom.Main[0].center.X, flexuralbottom.Main[0].center.Y - flexuraltop.Main[0].Radius - 2 * VerticalStirrup.Right[0].Radius);
                Application.Point p2 = new Application.Point(flexuralbottom.Main[1].center.X + flexuraltop.Main[0].Radius + VerticalStirrup.Right[0].Radius, flexuralbottom.Main[1].center.Y - flexuraltop.Main[0].Radius - 2 * VerticalStirrup.Right[0].Radius);
                Application.Point p3 = new Application.Point(flexuraltop.Main[1].center.X + flexuraltop.Main[1].Radius + VerticalStirrup.Right[0].Radius, flexuraltop.Main[1].center.Y + flexuraltop.Main[0].Radius + 2 * VerticalStirrup.Right[0].Radius);
                Application.Point p4 = new Application.Point(flexuraltop.Main[0].center.X, flexuraltop.Main[0].center.Y + flexuraltop.Main[0].Radius + 2 * VerticalStirrup.Right[0].Radius);
                points.Add(p1); points.Add(p2); points.Add(p3); points.Add(p4);
                var polyline = new Application.Polyline(points.ToArray(), false);
                // As on the left, the outline goes to both MidVerticalStirrup.Right[0] and
                // VerticalStirrup1.Right[0]. The drawn diameter is copied from
                // VerticalStirrup.Right[0] last.
                SecRebar mainBar = MidVerticalStirrup.Right[0];
                mainBar.Polyline = polyline;
                VerticalStirrup1.Right[0].Polyline = polyline;
                VerticalStirrup1.Right[0].Polyline.XData["VALDANEX_SPND_SEC_VERTICAL"] = "1";
                mainBar.Diameter = VerticalStirrup.Right[0].Diameter;
            }
        }
        /// <summary>
        /// Left runs before right. The two sides write to separate Left and Right bars, and neither
        /// reads what the other writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setVeticalStirrupPosition()
        {
            setLeftVerticalStirrupPosition();
            setRightVerticalStirrupPosition();
        }
        #endregion
        /// <summary>
        /// Builds a new list on each read, with the left bars first and then the right.
        /// </summary>
        private List<SecRebar> Vshearal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<SecRebar> bars = new List<SecRebar>();
                bars.AddRange(VerticalStirrup1.Left);
                bars.AddRange(VerticalStirrup1.Right);
                return bars;
            }
        }
        /// <summary>
        /// Returns the outlines set by setVeticalStirrupPosition, so that method must run first.
        /// Mesh 1 gives only the left outline; otherwise both left and right are returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Application.Entities VshearaltoEntity()
        {
            Application.Entities entities = new Application.Entities();
            if (mesh == 1)
            {
                entities.Add(VerticalStirrup1.Left[0].Polyline);
            }
            else
            {
                entities.Add(VerticalStirrup1.Left[0].Polyline);
                entities.Add(VerticalStirrup1.Right[0].Polyline);
            }
            return entities;
        }
        /// <summary>
        /// Chooses a two-leg stirrup for a required area per unit length, avpers. For each diameter
        /// in phis it keeps the widest spacing that meets avpers, then returns the diameter and
        /// spacing with the least computed weight in output[0] and output[1]. output[2] stays 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] VstirrupCreator(double avpers, List<double> phis)
        {
            var output = new double[3];
            var weights = new List<double>();
            var sizes = new List<double>();            
            var phiss = new List<double>();
            foreach (double phi in phis)
            {
                // Spacings are tried from 0.4 down in steps of 0.025 to VerticalMinSpacing, so the
                // first match is the largest spacing allowed. A diameter with no match adds
                // nothing to the lists.
                for (double s = 0.4; s >= VerticalMinSpacing; s -= 0.025)
                {
                    var twoAbar = 2 * rebarArea(phi);
                    // Two legs per stirrup give twoAbar over s per unit length. For example,
                    // twoAbar 0.000226 gives 0.000904 at s 0.25 and about 0.001004 at s 0.225, so
                    // avpers 0.001 stops at 0.225.
                    double Av = twoAbar / s;
                    if (Av >= avpers)
                    {
                        // N is the clear length between the left and right covers divided by the
                        // spacing. The weight multiplies N by the two-leg area, the full length
                        // and the constant 7870, and is used only to compare candidates.
                        var N = (length - covers.Left - covers.Right) / s;
                        var weight = N * twoAbar * length * 7870;
                        phiss.Add(phi);
                        weights.Add(weight);
                        sizes.Add(s);
                        break;
                    }                    
                }
            }
            // If no diameter met avpers, the list is empty and Min throws
            // InvalidOperationException. On equal weights IndexOf returns the first match, so the
            // earlier entry in phis wins.
            var min = weights.Min();
            var index = weights.IndexOf(min);
            output[0] = phiss[index];
            output[1] = sizes[index];
            return output;
        }                
        /// <summary>
        /// Returns a new list copied from verticalshearalleaders.
        /// </summary>
        private List<Application.Leader> verticalshearalleader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List <Application.Leader> leaders = new List<Application.Leader>();
                foreach (var item in verticalshearalleaders)
                {
                    leaders.Add(item);
                }                
                return leaders;
            }
        }
        /// <summary>
        /// Wraps each leader in verticalshearalleaders into a new Entities collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Application.Entities ShearalVerticalleaderToenity()
        {
            Application.Entities entities = new Application.Entities();
            foreach (Application.Leader ld in verticalshearalleader)
            {                
                entities.Add(ld);
            }                        
            return entities;            
        }

        /// <summary>
        /// Builds the vertical stirrup label from VerticalStirrup1.Left and adds it to
        /// shearalleaders. The arrow points at the outline from setLeftVerticalStirrupPosition, so
        /// that method must run first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setVerticalShearalTxt()
        {
            if (mesh == 1)
            {
                var txt = ""; double diameter = VerticalStirrup1.Left[0].Diameter * 1000;
                // Defaults to millimetres, so an unknown userUnit still gives the step times 1000,
                // unlike the horizontal label.
                var dist = VerticalStirrup1.Step * 1000;
                if (userUnit == "mm") dist = VerticalStirrup1.Step * 1000; else if (userUnit == "cm") dist = VerticalStirrup1.Step * 100; else if (userUnit == "m") dist = VerticalStirrup1.Step;
                // There is no question-mark case here: a zero diameter prints as ~0@ followed by
                // the spacing.
                txt = "~" + diameter.ToString() + "@" + dist.ToString();
                // The arrow goes at the start X and mid-height of the first outline segment. For
                // the mesh 1 rectangle that is the right edge, since the bottom point was added
                // before the top point.
                Application.Point point1 = new Application.Point(VerticalStirrup1.Left[0].Polyline.Segments[0].StartPoint.X, (VerticalStirrup1.Left[0].Polyline.Segments[0].StartPoint.Y+VerticalStirrup1.Left[0].Polyline.Segments[0].EndPoint.Y)/2);
                // The text sits left by twice the width times leaderFarness, and up by half the
                // width times leaderFarness.
                Application.Point point2 = new Application.Point(point1.X - width * leaderFarness*2 , point1.Y + width / 2 * leaderFarness);
                Application.Leader leader = new Application.Leader(txt, point1, point2);
                leader.XData["VALDANEX_SPND_SEC_VERTICAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_VERTICAL_TXT"] = "1";
                shearalleaders.Add(leader);
            }
            else
            {
                var txt = ""; double diameter = VerticalStirrup1.Left[0].Diameter * 1000;
                double dist = VerticalStirrup1.Step * 1000; ;
                if (userUnit == "mm") dist = VerticalStirrup1.Step * 1000; else if (userUnit == "cm") dist = VerticalStirrup1.Step * 100; else if (userUnit == "m") dist = VerticalStirrup1.Step;
                txt = "~" + diameter.ToString() + "@" + dist.ToString();
                double textleng = txt.Length * 0.15;
                // Uses the second segment. With points added p1 to p4, that is the leg from p2 to
                // p3 beside the first bottom and top bars.
                Application.Point point1 = new Application.Point(VerticalStirrup1.Left[0].Polyline.Segments[1].StartPoint.X, (VerticalStirrup1.Left[0].Polyline.Segments[1].StartPoint.Y + VerticalStirrup1.Left[0].Polyline.Segments[1].EndPoint.Y) /2);
                // Mirrors the horizontal label's fixed offsets but to the left: the bend is 0.15
                // left and 0.3 up, and the tail runs 0.01 further left.
                Application.Point point2 = new Application.Point(point1.X - 0.15 * leaderFarness , point1.Y  + 0.3 * leaderFarness );
                Application.Point point3 = new Application.Point(point1.X - 0.16 * leaderFarness , point1.Y + 0.3 * leaderFarness );
                Application.Leader leader = new Application.Leader(txt, point1, point2, point3);
                leader.XData["VALDANEX_SPND_SEC_VERTICAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_VERTICAL_TXT"] = "1";
                shearalleaders.Add(leader);
            }
        }
        /// <summary>
        /// Returns the vertical label text without a leader, always in millimetres. Both branches
        /// produce the same text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        object setVerticalShearalResponse()
        {
            if (mesh == 1)
            {
                var txt = ""; double diameter = VerticalStirrup1.Left[0].Diameter * 1000;
                double dist = VerticalStirrup1.Step * 1000;
                txt = "~" + diameter.ToString() + "@" + dist.ToString();
                return txt;
            }
            else
            {
                var txt = ""; double diameter = VerticalStirrup1.Left[0].Diameter * 1000;
                double dist = VerticalStirrup1.Step * 1000; ;
                txt = "~" + diameter.ToString() + "@" + dist.ToString();
                return txt;
            }
           
        }
        #endregion
        #region Diagonal
        /// <summary>
        /// Places the top diagonal bars in rows of two around a centre at half the width, set below
        /// the top face by the Top and Diagonal covers. In each row the left bar sits a quarter
        /// width left of centre and the right bar a quarter width right. Mesh 1 handles only four
        /// bars; otherwise four, six or eight are handled, and any other count leaves the bars
        /// untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setTopDiagonalReinforcment()
        {
            if (mesh == 1)
            {                
                if (DiagonalReinforcment.Top.Count == 4)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, height - covers.Top-covers.Diagonal);                    
                    var j = 0;
                    // i is -1 then 1, so the two rows sit a tenth of the width below and above the
                    // centre. With width 0.3 that is plus or minus 0.03, using bars 0 and 1, then
                    // bars 2 and 3.
                    for (int i = -1; i <= 1; i += 2)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Top[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Top[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        Application.Line line = new Application.Line(mainbar1.center, mainbar2.center);
                        // Both bars in a row share one Y, so the line length is half the width.
                        // Each row overwrites the value, leaving width/2 plus the diameter of the
                        // last row's left bar.
                        diagonalStirrupSize[1] = line.Length + mainbar1.Diameter;
                        j = j + 2;

                    }

                }
            }
            else
            {
                if (DiagonalReinforcment.Top.Count == 4)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, height - covers.Top-covers.Diagonal);
                    var j = 0;
                    for (int i = -1; i <= 1; i += 2)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Top[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Top[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        Application.Line line = new Application.Line(mainbar1.center, mainbar2.center);
                        diagonalStirrupSize[1] = line.Length + mainbar1.Diameter;
                        j = j + 2;

                    }

                }
                else if (DiagonalReinforcment.Top.Count == 6)
                {
                    Application.Point centerpoint = new Application.Point(width / 2,height - covers.Top-covers.Diagonal);
                    int j = 0;
                    // Three rows at i of -1, 0 and 1 are spaced a tenth of the width plus 0.025
                    // apart. With width 0.3 the rows sit 0.055 apart, and the middle row lies on
                    // the centre.
                    for (int i = -1; i <= 1; i++)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Top[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Top[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        Application.Line line = new Application.Line(mainbar1.center, mainbar2.center);
                        diagonalStirrupSize[1] = line.Length + mainbar1.Diameter;
                        j = j + 2;

                    }
                }
                else if (DiagonalReinforcment.Top.Count == 8)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, height - covers.Top-covers.Diagonal);
                    int j = 0;
                    // Four rows at i from -1.5 to 1.5 keep the same spacing, with the centre
                    // between the two middle rows. With width 0.3 they sit at plus or minus 0.0275
                    // and 0.0825.
                    for (double i = -1.5; i <= 1.5; i++)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Top[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Top[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        Application.Line line = new Application.Line(mainbar1.center, mainbar2.center);
                        diagonalStirrupSize[1] = line.Length + mainbar1.Diameter;
                        j = j + 2;

                    }
                }
            }
        }
        /// <summary>
        /// Places the bottom diagonal bars the same way, around a centre set above the bottom face
        /// by the Bottom and Diagonal covers. It never touches diagonalStirrupSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setBottomDiagonalReinforcment()
        {
            if (mesh == 1)
            {                
                // The count test reads Top while the bars come from Bottom, so Bottom must hold at
                // least four bars. This mesh 1 branch sets no XData tag.
                if (DiagonalReinforcment.Top.Count == 4)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, covers.Bottom+covers.Diagonal);
                    var j = 0;
                    for (int i = -1; i <= 1; i += 2)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Bottom[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Bottom[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10);
                        mainbar2.Section.Center = mainbar2.center;
                        j = j + 2;
                    }

                }
            }
            else
            {
                // The branch choice reads Top.Count for four and six bars but Bottom.Count for
                // eight. Bottom must therefore hold at least as many bars as the chosen case
                // indexes.
                if (DiagonalReinforcment.Top.Count == 4)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, covers.Bottom+covers.Diagonal);
                    var j = 0;
                    for (int i = -1; i <= 1; i += 2)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Bottom[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Bottom[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        j = j + 2;

                    }

                }
                else if (DiagonalReinforcment.Top.Count == 6)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, covers.Bottom+covers.Diagonal);
                    int j = 0;
                    for (int i = -1; i <= 1; i++)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Bottom[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Bottom[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        j = j + 2;

                    }
                }
                else if (DiagonalReinforcment.Bottom.Count == 8)
                {
                    Application.Point centerpoint = new Application.Point(width / 2, covers.Bottom+covers.Diagonal);
                    int j = 0;
                    for (double i = -1.5; i <= 1.5; i++)
                    {
                        SecRebar mainbar1 = DiagonalReinforcment.Bottom[j];
                        SecRebar mainbar2 = DiagonalReinforcment.Bottom[j + 1];
                        mainbar1.center = new Application.Point(centerpoint.X - width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar1.Section.Center = mainbar1.center;
                        mainbar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        mainbar2.center = new Application.Point(centerpoint.X + width / 4, centerpoint.Y + i * width / 10 + i * 0.025);
                        mainbar2.Section.Center = mainbar2.center;
                        mainbar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        j = j + 2;

                    }
                }
            }
        }
        /// <summary>
        /// Bottom bars are placed before top bars. Only the top method writes
        /// diagonalStirrupSize[1].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setDiagonalReinforcment()
        {
            setBottomDiagonalReinforcment();
            setTopDiagonalReinforcment();
           
        }
        /// <summary>
        /// Finds the fewest diagonal bars (four, six or eight) that reach area As. For each count
        /// it takes the first diameter in main, in list order, whose total area is at least As, and
        /// it stops at the first count that finds one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double[] DiagonlDesigner(double As, List<double> main)
        {            
            var output = new double[2];
            for (int i = 4; i <= 8; i = i + 2)
            {
                foreach (var dia in main)
                {
                    // For example, with a single-bar area of 0.0002 and As of 0.001, four bars
                    // give 0.0008 and fail, while six give 0.0012 and pass. The result is that
                    // diameter with count 6, provided no diameter in main passed at four.
                    var A = rebarArea(dia) * i;
                    if (A >=As)
                    {
                        output[0] = dia;
                        output[1] = i;
                        break;
                    }
                }
                // Stopping at 8 ends the loop even when nothing matched, which leaves output as 0
                // and 0.
                if (i == 8) break;
                // A nonzero diameter means a match was found at this count, so larger counts are
                // not tried.
                if (output[0] != 0) break;
            }

            return output;
        }
        /// <summary>
        /// Builds a new list on each read, with the top bars first and then the bottom.
        /// </summary>
        private List<SecRebar> DiagonalReinforcementbars
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var bars = new List<SecRebar>();
                foreach (var item in DiagonalReinforcment.Top)
                {
                    bars.Add(item);
                }
                foreach (var item in DiagonalReinforcment.Bottom)
                {
                    bars.Add(item);
                }
                return bars;
            }
        }
        /// <summary>
        /// Adds the section entity of each diagonal bar, top bars first and then bottom.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Application.Entities DiagonalReinforcementtoEntity()
        {
            Application.Entities entities = new Application.Entities();
            foreach (var rbar in DiagonalReinforcementbars)
            {
                entities.Add(rbar.Section);
            }
            return entities;
        }
        /// <summary>
        /// Returns a new list copied from diagonalleaders.
        /// </summary>
        private List<Application.Leader> diagonalleader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Application.Leader> leaders = new List<Application.Leader>();
                foreach (var item in diagonalleaders)
                {
                    leaders.Add(item);
                }
                return leaders;
            }
        }
        /// <summary>
        /// Reads diagonalleaders directly, so it returns the leaders added by setDiagonalTxt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Application.Entities DiagonalTextToEntities()
        {
            Application.Entities entities = new Application.Entities();
            foreach (Application.Leader ld in diagonalleaders)
            {
                entities.Add(ld);
            }
            return entities;
        }
        /// <summary>
        /// Builds the diagonal bar label, count~diameter, from the Bottom list and adds it to
        /// diagonalleaders. Both branches index bar 1, so at least two placed bars are needed and
        /// positions must be set first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void setDiagonalTxt()
        {
            if (mesh == 1)
            {
                var txt = ""; double diameter = DiagonalReinforcment.Bottom[0].Diameter * 1000;
                // The count prints as it stands, so four bars of 0.016 read 4~16. This branch has
                // no question-mark case.
                txt = DiagonalReinforcment.Bottom.Count.ToString() + "~" + diameter.ToString();
                Application.Point point1 = new Application.Point(DiagonalReinforcment.Bottom[1].Section.Center.X, DiagonalReinforcment.Bottom[1].Section.Center.Y);
                // The arrow sits on the second bottom bar, with the text offset by the width as in
                // the horizontal label.
                Application.Point point2 = new Application.Point(point1.X + width / 2 * leaderFarness, point1.Y + width / 3 * leaderFarness);
                Application.Leader leader = new Application.Leader(txt, point1, point2);
                leader.XData["VALDANEX_SPND_SEC_DIAGONAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_DIAGONAL_TXT"] = "1";
                diagonalleaders.Add(leader);
            }
            else
            {
                var txt = ""; double diameter = DiagonalReinforcment.Bottom[0].Diameter * 1000;
                int num = DiagonalReinforcment.Bottom.Count;
                // A zero diameter reads as 6~? for six bars.
                if (diameter == 0)
                {
                    txt = num.ToString() + "~?";
                }
                else
                {
                    txt = num.ToString() + "~" + diameter.ToString();
                }

                // The count and diameter come from Bottom, but the arrow points at the second Top
                // bar. It uses the same fixed three-point offsets as the other labels.
                Application.Point point1 = new Application.Point(DiagonalReinforcment.Top[1].Section.Center.X, DiagonalReinforcment.Top[1].Section.Center.Y);
                Application.Point point2 = new Application.Point(point1.X + 0.15 * leaderFarness, point1.Y + 0.3 * leaderFarness );
                Application.Point point3 = new Application.Point(point1.X + 0.16 * leaderFarness, point1.Y + 0.3 * leaderFarness );
                Application.Leader leader = new Application.Leader(txt, point1, point2, point3);
                leader.XData["VALDANEX_SPND_SEC_DIAGONAL_LDR"] = "1";
                leader.Annotation.XData["VALDANEX_SPND_SEC_DIAGONAL_TXT"] = "1";
                diagonalleaders.Add(leader);
            }
        }

        #endregion
    }
}
