/*
 * Computes where the top diagonal bar of a coupling (spandrel) beam section crosses the two end
 * faces of the span, and defines a container for the drawn shape. Inside the SecSpandrel partial
 * class, one method reads the first top bar's diameter and the section's fc, fy, alpha, covers,
 * Left, Right, length and height. It picks a straight or hooked anchorage length for each end,
 * extends the bar by 1.5 times that length past each end, and then cuts the resulting line at x =
 * 0 and x = length. SecSpanrelShape only carries polylines and two lines through get/set
 * properties and does no computation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        #region "Top Stirrup"

        

        /// <summary>
        /// Returns either an empty list or two points, (0, y0) and (length, y1), on the line
        /// through the two anchorage end points. The anchorage lengths come from SecRebar.Bond and
        /// SecRebar.HookBond, and only their value at each end changes the line's slope. The method
        /// reads instance state and writes none of it, so it can be called at any time once that
        /// state is set.
        /// </summary>
        private List<Application.Point> topStirrupCorrection()
        {
            // Stays empty when Top has no bars, because then none of the three branches runs. The
            // count check at the end then returns this empty list.
            var listPoints = new List<Application.Point>();


            // The branches for exactly 4 bars, exactly 6 bars and any other positive count hold
            // the same statements. So any non-empty Top gives the same points for the same inputs.
            if (this.DiagonalReinforcment.Top.Count == 4)
            {
                var topStirrup = new List<NorreLia.Application.Point>();

                // Only the first top bar's diameter is used, so all bars are taken to share one
                // size. Bond and HookBond both take that diameter with fc and fy.
                var d = this.DiagonalReinforcment.Top[0].Diameter;
                var bondLeft = SecRebar.Bond(d, this.fc, this.fy);// استطول مهاري قضيب واحد از چپ
                var bondRight = SecRebar.Bond(d, this.fc, this.fy);// استطول مهاري قضيب واحد از راست
                var HookBond = SecRebar.HookBond(d, this.fc, this.fy);// استطول مهاري قضيب با قلاب


                // An end switches to the hook length when its available distance, less 0.05, is
                // shorter than the horizontal run of the straight bond length. For example, Left =
                // 0.5, bondLeft = 0.6 and cos(alpha) = 0.8 give 0.45 < 0.48, so the hook length is
                // used.
                var isRightStraight = true;
                var isLeftStraight = true;


                // left
                if ((Left-0.05) < (bondLeft * System.Math.Cos(this.alpha) ))
                {
                    bondLeft = HookBond;
                    // The left test clears isLeftStraight. The four branches below build
                    // identical points, so the flags do not change the result; the hook choice
                    // acts only through bondLeft and bondRight.
                    isLeftStraight = false;
                }

                // right
                if ( (Right-0.05) < (bondRight* System.Math.Cos(this.alpha)) )
                {
                    // The right test clears isRightStraight.
                    bondRight = HookBond;
                    isRightStraight = false;
                }


                if (isRightStraight == true && isLeftStraight == true)
                {
                    // The left point starts at the bottom cover plus the diagonal cover above the
                    // beam's left face (x = 0). It then goes back along the bar angle by 1.5 ×
                    // bondLeft. The right point starts at the top cover plus the diagonal cover
                    // below the top at x = length, and goes forward by 1.5 × bondRight. With cos =
                    // 0.8, sin = 0.6 and bond = 0.5, each end moves 0.6 horizontally and 0.45
                    // vertically.
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                else if (isRightStraight == false && isLeftStraight == true)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                else if (isRightStraight == true && isLeftStraight == false)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }

                else if (isRightStraight == false && isLeftStraight == false)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                var polyline = new NorreLia.Application.Polyline(topStirrup.ToArray(), false);
                // The list now holds exactly two points, left first and right second. The slope
                // code below relies on that order.
                listPoints = topStirrup;
            }
            else if (this.DiagonalReinforcment.Top.Count == 6)
            {

                var topStirrup = new List<NorreLia.Application.Point>();

                // Same steps as the 4-bar branch: the diameter of bar 0, then straight and hooked
                // anchorage lengths, then the two end tests.
                var d = this.DiagonalReinforcment.Top[0].Diameter;
                var bondLeft = SecRebar.Bond(d, this.fc, this.fy);// استطول مهاري قضيب واحد از چپ
                var bondRight = SecRebar.Bond(d, this.fc, this.fy);// استطول مهاري قضيب واحد از راست
                var HookBond = SecRebar.HookBond(d, this.fc, this.fy);// استطول مهاري قضيب با قلاب


                var isRightStraight = true;
                var isLeftStraight = true;


                // left
                if ((Left-0.05) < (bondLeft * System.Math.Cos(this.alpha)) )
                {
                    bondLeft = HookBond;
                    isLeftStraight = false;
                }

                // right
                if ((Right-0.05) < (bondRight * System.Math.Cos(this.alpha)) )
                {
                    bondRight = HookBond;
                    isRightStraight = false;
                }


                if (isRightStraight == true && isLeftStraight == true)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                else if (isRightStraight == false && isLeftStraight == true)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                else if (isRightStraight == true && isLeftStraight == false)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }

                else if (isRightStraight == false && isLeftStraight == false)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                var polyline = new NorreLia.Application.Polyline(topStirrup.ToArray(), false);
                listPoints =topStirrup;
            }
            else if (this.DiagonalReinforcment.Top.Count > 0)
            {
                // Covers every positive count other than 4 or 6 with the same formulas as the
                // branches above.
                var topStirrup = new List<NorreLia.Application.Point>();

                var d = this.DiagonalReinforcment.Top[0].Diameter;
                var bondLeft = SecRebar.Bond(d, this.fc, this.fy);// استطول مهاري قضيب واحد از چپ
                var bondRight = SecRebar.Bond(d, this.fc, this.fy);// استطول مهاري قضيب واحد از راست
                var HookBond = SecRebar.HookBond(d, this.fc, this.fy);// استطول مهاري قضيب با قلاب


                var isRightStraight = true;
                var isLeftStraight = true;


                // left
                if ((Left-0.05) < (bondLeft * System.Math.Cos(this.alpha)))
                {
                    bondLeft = HookBond;
                    isLeftStraight = false;
                }

                // right
                if ((Right-0.05) < (bondRight * System.Math.Cos(this.alpha)))
                {
                    bondRight = HookBond;
                    isRightStraight = false;
                }


                if (isRightStraight == true && isLeftStraight == true)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                else if (isRightStraight == false && isLeftStraight == true)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                else if (isRightStraight == true && isLeftStraight == false)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }

                else if (isRightStraight == false && isLeftStraight == false)
                {
                    var left = new NorreLia.Application.Point(0 - (1.5 * bondLeft * System.Math.Cos(alpha)), this.covers.Bottom + this.covers.Diagonal - (1.5 * bondLeft * System.Math.Sin(alpha)));
                    var right = new NorreLia.Application.Point(this.length + (1.5 * bondRight * System.Math.Cos(alpha)), this.height - this.covers.Top - this.covers.Diagonal + (1.5 * bondRight * System.Math.Sin(alpha)));
                    topStirrup.Add(left);
                    topStirrup.Add(right);
                }
                var polyline = new NorreLia.Application.Polyline(topStirrup.ToArray(), false);
                listPoints = topStirrup;
            }
            // Reached with an empty list only when Top is empty, and that list is returned as is.
            // Every branch that ran adds two points.
            if (listPoints.Count < 2)
                return listPoints;
            // The slope of the line from the left end point to the right end point. Because the
            // two anchorage lengths can differ, this slope can differ from tan(alpha).
            double slope = (listPoints[1].Y - listPoints[0].Y) / (listPoints[1].X - listPoints[0].X);
            NorreLia.Application.Point point1;
            NorreLia.Application.Point point2;
            // val1 is the line's y-intercept, where the line crosses x = 0 (the left face). For
            // example, left (-0.6, -0.35) and right (2.6, 1.35) give slope 1.7 / 3.2 = 0.53125 and
            // val1 = 0.31875 - 0.35 = -0.03125.
            double val1 = -slope * listPoints[0].X + listPoints[0].Y;
            // The line's height at x = length, found from the same intercept. Continuing the
            // example with length = 2: 0.53125 × 2 - 0.03125 = 1.03125.
            double val2 = slope * length - slope * listPoints[0].X + listPoints[0].Y;
            point1 = new NorreLia.Application.Point(0, val1);
            point2 = new NorreLia.Application.Point(length, val2);
            // The returned list runs from the left face to the right face. The anchorage
            // extensions past the ends drop out, and the points only set the bar's angle and
            // position.
            var list = new List<NorreLia.Application.Point>();
            list.Add(point1);
            list.Add(point2);
            return list;
        }
        
        #endregion




        /// <summary>
        /// Each value is the number of millimetres in one unit, so a cast to int gives the factor
        /// for converting to millimetres.
        /// </summary>
        private enum unit {  mm = 1, cm = 10, m = 1000 };

    }
    /// <summary>
    /// A plain holder for a drawn section: a list of polylines plus a top and a bottom line. It has
    /// no checks or derived values.
    /// </summary>
    public class SecSpanrelShape
    {
        /// <summary>
        /// Null until the Polyline property is set. The parameterless constructor does not create a
        /// list, so callers must assign one before adding to it.
        /// </summary>
        private List<Application.Polyline> polyline;
        private Application.Line top;
        private Application.Line bottom;

        public List<Application.Polyline> Polyline
        {
            get => polyline;
            set => polyline = value;
        }

        public Application.Line Top
        {
            get => top;
            set => top = value;
        }

        public Application.Line Bottom
        {
            get => bottom;
            set => bottom = value;
        }
        /// <summary>
        /// Leaves all three fields at null. Every value must be set through the properties after
        /// construction.
        /// </summary>
        public SecSpanrelShape()
        {

        }


    }





}
