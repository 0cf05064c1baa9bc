/*
 * Places the middle diagonal bar sections of a spandrel cross-section in symmetric rows about the
 * section centre. It then wraps the outer middle bars in a closed, filleted stirrup polyline and
 * returns both as drawing entities. setMidDiagonalStirrup reads the bottom bar centres and radii
 * that setMidDiagonalReinforcment writes, so placement must run first. correctAngle raises the
 * shared diagonal cover in 0.005 steps until it reaches a bond-derived anchorage length.
 * bottomStirrupCorrection reads covers.Diagonal, so its result depends on whether correctAngle ran
 * before it; it builds a sloped line and clips it to the x = 0 and x = length faces.
 */
using NorreLia.Application;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        /// <summary>
        /// Moves the bottom bars of MidDiagonalReinforcment into rows. Each row has one bar a
        /// quarter width left of the centre and one a quarter width right. Rows are stacked about
        /// the centre with a pitch of width/10, plus 0.025 in the 6 and 8 layouts. The layout is
        /// chosen by bar count, and any other count leaves the bars where they were. Both the
        /// SecRebar center and its Section.Center are written so the drawn circle follows the bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setMidBottomDiagonalReinforcment() 
        {
            // With mesh equal to 1 only the four-bar layout is handled and no XData tag is set;
            // any other mesh value takes the tagged branch below.
            if (this.mesh == 1)
            {
                // The count is read from Top, but bars are taken from Bottom indices 0 to 3, so
                // Bottom must hold at least four bars here.
                if (this.MidDiagonalReinforcment.Top.Count == 4)
                {
                    // The vertical offset below is scaled by width, not height. Example: width 0.4
                    // and height 0.6 give a centre of (0.2, 0.3); row i = -1 puts bars at (0.1,
                    // 0.26) and (0.3, 0.26), and row i = 1 at (0.1, 0.34) and (0.3, 0.34).
                    Point pMiddle = new Point(width / 2, height / 2);
                    int k = 0;
                    // i takes only -1 and 1, giving two rows; k advances by two per row, so bars 0
                    // and 1 form the lower row and bars 2 and 3 the upper one.
                    for (int i = -1; i < 2; i=i+2)
                    {

                        SecRebar MidBottomRCSectionBar1 = MidDiagonalReinforcment.Bottom[k];
                        SecRebar MidBottomRCSectionBar2 = MidDiagonalReinforcment.Bottom[k + 1];
                        // Bar1 of each pair is the left bar and Bar2 the right one; the corners in
                        // setMidDiagonalStirrup depend on this left/right and lower/upper index
                        // order.
                        MidBottomRCSectionBar1.center = new Point(pMiddle.X - width / 4, pMiddle.Y + i * width / 10);
                        MidBottomRCSectionBar1.Section.Center = MidBottomRCSectionBar1.center;
                        MidBottomRCSectionBar2.center = new Point(pMiddle.X + width / 4, pMiddle.Y + i * width / 10);
                        MidBottomRCSectionBar2.Section.Center = MidBottomRCSectionBar2.center;
                       
                        k = k + 2;
                    }
                }

            }
            else
            {
                // Same four-bar layout as the mesh == 1 branch, except that both the left and the
                // right section of every row also get the diagonal XData tag.
                if (this.MidDiagonalReinforcment.Top.Count == 4)
                {
                    Point pMiddle = new Point(width / 2, height / 2);
                    int k = 0;
                    for (int i = -1; i < 2; i = i + 2)
                    {

                        SecRebar MidBottomRCSectionBar1 = MidDiagonalReinforcment.Bottom[k];
                        SecRebar MidBottomRCSectionBar2 = MidDiagonalReinforcment.Bottom[k + 1];
                        MidBottomRCSectionBar1.center = new Point(pMiddle.X - width / 4, pMiddle.Y + i * width / 10);
                        MidBottomRCSectionBar1.Section.Center = MidBottomRCSectionBar1.center;

                        MidBottomRCSectionBar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        
                        MidBottomRCSectionBar2.center = new Point(pMiddle.X + width / 4, pMiddle.Y + i * width / 10);
                        MidBottomRCSectionBar2.Section.Center = MidBottomRCSectionBar2.center;
                        MidBottomRCSectionBar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";

                        k = k + 2;
                    }
                }
                else if (this.MidDiagonalReinforcment.Top.Count == 6)
                {
                    // Three rows with i = -1, 0 and 1 put bars 0 and 1 low, 2 and 3 on the centre
                    // line, and 4 and 5 high, so Bottom must hold six bars.
                    Point pMiddle = new Point(width / 2, height / 2);
                    int k = 0;
                    for (int i = -1; i < 2; i++)
                    {

                        SecRebar MidBottomRCSectionBar1 = MidDiagonalReinforcment.Bottom[k];
                        SecRebar MidBottomRCSectionBar2 = MidDiagonalReinforcment.Bottom[k + 1];
                        // The extra i*0.025 widens the row pitch to width/10 + 0.025; for width
                        // 0.4 the rows sit at -0.065, 0 and +0.065 from the centre.
                        MidBottomRCSectionBar1.center = new Point(pMiddle.X - width / 4 , pMiddle.Y + i * width / 10+i*0.025);
                        MidBottomRCSectionBar1.Section.Center = MidBottomRCSectionBar1.center;
                        MidBottomRCSectionBar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        MidBottomRCSectionBar2.center = new Point(pMiddle.X + width / 4, pMiddle.Y + i * width / 10 +i*0.025);
                        MidBottomRCSectionBar2.Section.Center = MidBottomRCSectionBar2.center;
                        MidBottomRCSectionBar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        k = k + 2;
                    }
                }
                else if (this.MidDiagonalReinforcment.Bottom.Count == 8)
                {
                    // This case is chosen by Bottom.Count rather than Top.Count, and is only
                    // reached when Top.Count is neither 4 nor 6.
                    Point pMiddle = new Point(width / 2, height / 2);
                    int k = 0;
                    // Half-integer steps -1.5, -0.5, 0.5 and 1.5 give four rows centred on pMiddle
                    // with no bar on the centre line; k runs 0, 2, 4, 6.
                    for (double i = -3.0/ 2; i <= 3.0 / 2; i++)
                    {
                        SecRebar MidBottomRCSectionBar1 = MidDiagonalReinforcment.Bottom[k];
                        SecRebar MidBottomRCSectionBar2 = MidDiagonalReinforcment.Bottom[k + 1];
                        // For width 0.4 the pitch is 0.065, so the rows sit at -0.0975, -0.0325,
                        // 0.0325 and 0.0975 from the centre.
                        MidBottomRCSectionBar1.center = new Point(pMiddle.X - width / 4,pMiddle.Y +i * width / 10+ i*0.025  );
                        MidBottomRCSectionBar1.Section.Center = MidBottomRCSectionBar1.center;
                        MidBottomRCSectionBar1.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        MidBottomRCSectionBar2.center = new Point(pMiddle.X + width / 4, pMiddle.Y + i * width / 10 + i * 0.025);
                        MidBottomRCSectionBar2.Section.Center = MidBottomRCSectionBar2.center;
                        MidBottomRCSectionBar2.Section.XData["VALDANEX_SPND_SEC_DIAGONAL"] = "1";
                        k = k + 2;
                    }
                }
            }
               
            
           
        }
        /// <summary>
        /// Top placement runs before bottom placement; both work on the same
        /// MidDiagonalReinforcment instance, and setMidDiagonalStirrup later uses the Bottom
        /// centres left by this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setMidDiagonalReinforcment()
        {
            this.setMidTopDiagonalReinforcment();
            this.setMidBottomDiagonalReinforcment();
        }
        /// <summary>
        /// Builds a new list on each read, holding every Top bar followed by every Bottom bar, so
        /// callers see top bars first; adding to the returned list does not change the two
        /// collections.
        /// </summary>
        private List<SecRebar> MidDiagonalReinforcementbars
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
             {
                
                List<SecRebar> secRebars = new List<SecRebar>();
                foreach (SecRebar secRebar in this.MidDiagonalReinforcment.Top)
                {
                    secRebars.Add(secRebar);
                }
                foreach (SecRebar secRebar in this.MidDiagonalReinforcment.Bottom)
                {
                    secRebars.Add(secRebar);
                }
               
                return secRebars;
                
            }
            
        }
        /// <summary>
        /// Produces one Entities collection in which each bar's Section is added as its own
        /// single-element array, in top-then-bottom order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities MidDiagonalReinforcementtoEntity()
        {
            Entities entities = new Entities();
            foreach (SecRebar secRebar in MidDiagonalReinforcementbars)
            {
                entities.Add(new Entity[] { secRebar.Section });
            }
            return entities;
        }
        /// <summary>
        /// Draws the closed stirrup around the middle bars. It takes the outer bottom bars of
        /// MidDiagonalReinforcment and pushes each centre outward by a bar radius in x and y to get
        /// a corner. It then joins the four corners into a closed polyline with filleted corners.
        /// The layout is chosen by DiagonalReinforcment.Top.Count, not by the middle bars' own
        /// count, so the two sets need matching sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setMidDiagonalStirrup()
        {
            
            Point pMiddle = new Point(width / 2, height / 2);
            // Four bars: the corners come from bar 0 (lower left), bar 1 (lower right), bar 2
            // (upper left) and bar 3 (upper right), in the order set by
            // setMidBottomDiagonalReinforcment.
            if (this.DiagonalReinforcment.Top.Count == 4)
            {

                List<Point> pStirrup = new List<Point>();
                // Every corner uses Bottom[0]'s radius, so each corner sits one radius outside its
                // bar centre in both directions; a bar at (0.1, 0.26) with radius 0.01 gives a
                // corner at (0.09, 0.25).
                Point point1 = new Point(MidDiagonalReinforcment.Bottom[0].Section.Center.X - MidDiagonalReinforcment.Bottom[0].Section.Radius,
                    MidDiagonalReinforcment.Bottom[0].Section.Center.Y - MidDiagonalReinforcment.Bottom[0].Section.Radius);
                Point point2 = new Point(MidDiagonalReinforcment.Bottom[1].Section.Center.X + MidDiagonalReinforcment.Bottom[0].Section.Radius,
                MidDiagonalReinforcment.Bottom[1].Section.Center.Y - MidDiagonalReinforcment.Bottom[0].Section.Radius);
                Point point3 = new Point(MidDiagonalReinforcment.Bottom[2].Section.Center.X - MidDiagonalReinforcment.Bottom[0].Section.Radius,
               MidDiagonalReinforcment.Bottom[2].Section.Center.Y + MidDiagonalReinforcment.Bottom[0].Section.Radius);
                Point point4 = new Point(MidDiagonalReinforcment.Bottom[3].Section.Center.X + MidDiagonalReinforcment.Bottom[0].Section.Radius,
               MidDiagonalReinforcment.Bottom[3].Section.Center.Y + MidDiagonalReinforcment.Bottom[0].Section.Radius);

                // Corners are added as lower left, lower right, upper right, upper left, so the
                // closed polyline runs around the rectangle instead of crossing itself.
                pStirrup.Add(point1);
                pStirrup.Add(point2);
                pStirrup.Add(point4);
                pStirrup.Add(point3);
                Polyline polyline = new Polyline(pStirrup.ToArray(), true);
                // A zero bar radius is replaced by a 0.01 fillet in this layout only; the six-bar
                // case fillets with the radius as it is.
                if (MidDiagonalReinforcment.Top[0].Radius == 0)
                {
                    polyline.Fillet(0.01);
                }
                else
                {
                    polyline.Fillet(MidDiagonalReinforcment.Top[0].Radius);
                }
                DiagonalStirrup2.Top.Polyline = polyline;

            }
            else if (this.DiagonalReinforcment.Top.Count == 6)
            {
                // Six bars: the lower row (bars 0 and 1) and the upper row (bars 4 and 5) give the
                // corners, and the centre-line pair 2 and 3 lies inside the loop.
                List<Point> pStirrup = new List<Point>();
                Point point1 = new Point(MidDiagonalReinforcment.Bottom[0].Section.Center.X - MidDiagonalReinforcment.Bottom[0].Section.Radius,
                    MidDiagonalReinforcment.Bottom[0].Section.Center.Y - MidDiagonalReinforcment.Bottom[0].Section.Radius);
                Point point2 = new Point(MidDiagonalReinforcment.Bottom[1].Section.Center.X + MidDiagonalReinforcment.Bottom[0].Section.Radius,
                MidDiagonalReinforcment.Bottom[1].Section.Center.Y - MidDiagonalReinforcment.Bottom[0].Section.Radius);
                Point point3 = new Point(MidDiagonalReinforcment.Bottom[5].Section.Center.X + MidDiagonalReinforcment.Bottom[0].Section.Radius,
               MidDiagonalReinforcment.Bottom[5].Section.Center.Y + MidDiagonalReinforcment.Bottom[0].Section.Radius);

                Point point4 = new Point(MidDiagonalReinforcment.Bottom[4].Section.Center.X - MidDiagonalReinforcment.Bottom[0].Section.Radius,
               MidDiagonalReinforcment.Bottom[4].Section.Center.Y + MidDiagonalReinforcment.Bottom[0].Section.Radius);

                // Here point3 is upper right and point4 upper left, so adding them in numeric
                // order already runs around the rectangle.
                pStirrup.Add(point1);
                pStirrup.Add(point2);
                pStirrup.Add(point3);
                pStirrup.Add(point4);
                Polyline polyline = new Polyline(pStirrup.ToArray(), true);
                polyline.Fillet(MidDiagonalReinforcment.Top[0].Radius);
                DiagonalStirrup2.Top.Polyline = polyline;


            }
            else if (this.DiagonalReinforcment.Top.Count == 8)
            {
                List<Point> pStirrup = new List<Point>();
                // Eight bars: the corners come from the lowest row (bars 0 and 1) and the highest
                // row (bars 6 and 7). The y offsets use DiagonalReinforcment.Bottom[0]'s radius,
                // while the x offsets use the middle bar's radius.
                Point point1 = new Point(MidDiagonalReinforcment.Bottom[0].Section.Center.X - MidDiagonalReinforcment.Bottom[0].Section.Radius,
                    MidDiagonalReinforcment.Bottom[0].Section.Center.Y - this.DiagonalReinforcment.Bottom[0].Section.Radius);
                Point point2 = new Point(MidDiagonalReinforcment.Bottom[1].Section.Center.X + MidDiagonalReinforcment.Bottom[0].Section.Radius,
                MidDiagonalReinforcment.Bottom[1].Section.Center.Y - this.DiagonalReinforcment.Bottom[0].Section.Radius);
                Point point3 = new Point(MidDiagonalReinforcment.Bottom[7].Section.Center.X + MidDiagonalReinforcment.Bottom[0].Section.Radius,
               MidDiagonalReinforcment.Bottom[7].Section.Center.Y + this.DiagonalReinforcment.Bottom[0].Section.Radius);

                Point point4 = new Point(MidDiagonalReinforcment.Bottom[6].Section.Center.X - MidDiagonalReinforcment.Bottom[0].Section.Radius,
               MidDiagonalReinforcment.Bottom[6].Section.Center.Y + this.DiagonalReinforcment.Bottom[0].Section.Radius);

                pStirrup.Add(point1);
                pStirrup.Add(point2);
                pStirrup.Add(point3);
                pStirrup.Add(point4);
                Polyline polyline = new Polyline(pStirrup.ToArray(), true);
                // This layout fillets with Top[0].Section.Radius, while the four- and six-bar
                // layouts read Top[0].Radius.
                polyline.Fillet(MidDiagonalReinforcment.Top[0].Section.Radius);
                DiagonalStirrup2.Top.Polyline = polyline;
            }
            // The tag is written after the branches, so when the count is not 4, 6 or 8 it lands
            // on whatever polyline DiagonalStirrup2.Top already held.
            DiagonalStirrup2.Top.Polyline.XData["VALDANEX_SPND_SEC_DIAGONALSTIRRUP"] = "1";
        }
        /// <summary>
        /// Returns a new one-element list holding DiagonalStirrup2.Top, so the entity method below
        /// emits exactly one polyline.
        /// </summary>
        private List<SecRebar> midDiagonalStirrups
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
               
                List<SecRebar> secRebars = new List<SecRebar>();
                secRebars.Add(this.DiagonalStirrup2.Top);

               
                return secRebars;
            }
            
        }
        /// <summary>
        /// Wraps the stirrup polyline in an Entities collection; setMidDiagonalStirrup has to run
        /// first for the polyline to be set and tagged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities MidDiagonalStirruptoEntity()
        {
            Entities entities = new Entities();
            foreach (SecRebar secRebar in midDiagonalStirrups)
            {
                entities.Add(new Entity[] { secRebar.Polyline });
            }
            return entities;
        }
        /// <summary>
        /// Raises covers.Diagonal in 0.005 steps until it is no smaller than 1.5 times
        /// SecRebar.Bond of the first top diagonal bar times sin(alpha). Nothing happens when
        /// DiagonalReinforcment.Top is empty, and the cover is never lowered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void correctAngle()
        {


            if (this.DiagonalReinforcment.Top.Count != 0)
            {
                // Example: a target of 0.118 with a starting cover of 0.10 steps through 0.105,
                // 0.110 and 0.115, and stops at 0.120.
                double anchorReinfDist = 1.5 * SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy) * Math.Sin(this.alpha);
                double diagonalCover = this.covers.Diagonal;
                double angle = this.alpha;
                // The target is recomputed from the same diameter, fc, fy and alpha on each pass,
                // so it stays fixed and the loop ends once the cover reaches it.
                while (anchorReinfDist > diagonalCover)
                {
                    diagonalCover = diagonalCover + 0.005;
                    this.covers.Diagonal = diagonalCover;
                    anchorReinfDist = 1.5 * SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy) * Math.Sin(this.alpha);
                }
                this.covers.Diagonal = diagonalCover;

            }
        }
        /// <summary>
        /// Builds a sloped line from beyond the left face down to beyond the right face. Each end
        /// is pushed out along angle alpha by 1.5 times an anchorage length. It then returns the
        /// line's two crossings with x = 0 and x = length. The branch is chosen by
        /// DiagonalReinforcment.Bottom.Count, and the 4, 6 and 8 branches run the same steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<Point> bottomStirrupCorrection()
        {
            List<Point> pLines = new List<Point>();
            if (DiagonalReinforcment.Bottom.Count == 4)
            {
                List<Point> points = new List<Point>();

                // Both ends start from SecRebar.Bond of the first top diagonal bar. An end
                // switches to SecRebar.HookBond when its horizontal reach llb*cos(alpha) is
                // greater than that side's Left or Right width less 0.05.
                double llb = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double lrb = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double hookbond = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                bool rightControl = true;
                bool leftControl = true;
                // Example: Left 0.5, llb 0.6 and cos(alpha) 0.8 give 0.45 < 0.48, so the left end
                // uses the hook length.
                if ((this.Left - 0.05) < llb * Math.Cos(this.alpha))
                {
                    llb = hookbond;
                    leftControl = false;
                }
                if ((this.Right - 0.05) < lrb * Math.Cos(this.alpha))
                {
                    lrb = hookbond;
                    rightControl = false;
                }
                // The four flag branches compute the same points; the flags matter only through
                // llb and lrb, which were already swapped above.
                if (rightControl && leftControl)
                {
                    // The left end starts at height less the top and diagonal covers, rises by
                    // 1.5*llb*sin(alpha) and lies 1.5*llb*cos(alpha) left of x = 0.
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    // The right end mirrors it: from the bottom plus diagonal cover it drops by
                    // 1.5*lrb*sin(alpha) and lies 1.5*lrb*cos(alpha) past x = length.
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);

                }
                else if (!rightControl && leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);
                }
                else if (rightControl && !leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));


                    points.Add(pointL);
                    points.Add(pointR);

                }
                else if (!rightControl && !leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);
                }
                Polyline polyline = new Polyline(points.ToArray(), false);

                pLines =  points;
            }
            else if (DiagonalReinforcment.Bottom.Count == 6)
            {
                // Same steps and results as the four-bar branch, with the same bond and hook
                // lengths.
                List<Point> points = new List<Point>();

                double llb = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double lrb = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double hookbond = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                bool rightControl = true;
                bool leftControl = true;
                if ((this.Left - 0.05) < llb * Math.Cos(this.alpha))
                {
                    llb = hookbond;
                    leftControl = false;
                }
                if ((this.Right - 0.05) < lrb * Math.Cos(this.alpha))
                {
                    lrb = hookbond;
                    rightControl = false;
                }
                if (rightControl && leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);

                }
                else if (!rightControl && leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);
                }
                else if (rightControl && !leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));


                    points.Add(pointL);
                    points.Add(pointR);

                }
                else if (!rightControl && !leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);
                }
                Polyline polyline = new Polyline(points.ToArray(), false);

                pLines = points;
            }
            else if (DiagonalReinforcment.Bottom.Count == 8)
            {
                // Same steps and results as the four-bar branch, with the same bond and hook
                // lengths.
                List<Point> points = new List<Point>();

                double llb = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double lrb = SecRebar.Bond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                double hookbond = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, this.fc, this.fy);
                bool rightControl = true;
                bool leftControl = true;
                if ((this.Left - 0.05) < llb * Math.Cos(this.alpha))
                {
                    llb = hookbond;
                    leftControl = false;
                }
                if ((this.Right - 0.05) < lrb * Math.Cos(this.alpha))
                {
                    lrb = hookbond;
                    rightControl = false;
                }
                if (rightControl && leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);

                }
                else if (!rightControl && leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);
                }
                else if (rightControl && !leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));


                    points.Add(pointL);
                    points.Add(pointR);

                }
                else if (!rightControl && !leftControl)
                {
                    Point pointL = new Point(-1.5 * llb * Math.Cos(this.alpha), this.height - this.covers.Top - this.covers.Diagonal + 1.5 * llb * Math.Sin(this.alpha));
                    Point pointR = new Point(this.length + 1.5 * lrb * Math.Cos(this.alpha), this.covers.Bottom + this.covers.Diagonal - 1.5 * lrb * Math.Sin(this.alpha));

                    points.Add(pointL);
                    points.Add(pointR);
                }
                Polyline polyline = new Polyline(points.ToArray(), false);

                pLines = points;
            }
            // With a bottom count other than 4, 6 or 8 no points were built, and the empty list is
            // returned as it is.
            if (pLines.Count < 2)
                return pLines;
           
                // m is the slope of the line through the left and right ends.
                double m = (pLines[1].Y - pLines[0].Y) / (pLines[1].X - pLines[0].X);
                
                // rz is the line's y at x = 0 and rx its y at x = length. Example: ends (-0.3,
                // 1.0) and (1.3, 0.2) with length 1.0 give m = -0.5, rz = 0.85 and rx = 0.35.
                double rz = -m * pLines[0].X + pLines[0].Y;
                double rx = m * this.length - m * pLines[0].X + pLines[0].Y;
                // This point is on the x = 0 face. The list is returned in
                // order: the x = 0 crossing first, then the x = length crossing.
                Point leftBorder = new Point(0, rz);
                Point rightBorder = new Point(this.length, rx);
                List<Point> squarePoints = new List<Point>();
                squarePoints.Add(leftBorder);
                squarePoints.Add(rightBorder);

                return squarePoints;

          
        }

    }
}
