/*
 * Builds the drawing geometry for a spandrel's diagonal reinforcement: a count~diameter label, a
 * closed stirrup outline around each diagonal bar group in the section view, and front-view
 * outlines with a left boundary line. The stirrup builders read the bar centres and radii in
 * DiagonalReinforcment.Top and .Bottom and write the outlines into DiagonalStirrup1.Top and
 * .Bottom; DiagonalStirruptoEntity then collects whatever outlines exist, so setDiagonalStirrup
 * has to run first. generateFv and generateFv2 each replace FrontView.Polyline as a whole, and
 * leftlineofspandrel and leftlineofspandrel2 each replace FrontView.Top, so whichever variant of a
 * pair runs last decides the result. Each drawn entity gets an XData tag set to "1".
 */
using System;
using acApp = Autodesk.AutoCAD.ApplicationServices.Application;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.Runtime;
using Application = NorreLia.Application;
using Point = NorreLia.Application.Point;
using System.Collections.Generic;
using NorreLia.Application;
using Line = NorreLia.Application.Line;
using Polyline = NorreLia.Application.Polyline;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        #region Methods
        /// <summary>
        /// Returns the label for the diagonal bars as the bottom group's bar count, a tilde, and
        /// the first bottom bar's diameter scaled by 1000. When DiagonalReinforcement is zero it
        /// returns an empty string. Otherwise the bottom group must hold at least one bar, because
        /// Bottom[0] is indexed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private object setDiagonalResponse()
        {
            // For mesh 1 the scaled diameter is printed as it is, so a zero diameter gives "4~0"
            // for four bars.
            if (mesh == 1)
            {
                if (DiagonalReinforcement != 0)
                {
                    // The label uses only the first bar's diameter, so bars of mixed size in the
                    // group still show one size. If Diameter times 1000 is 20 for four bars, the
                    // label is "4~20".
                    double dia = this.DiagonalReinforcment.Bottom[0].Diameter * 1000;

                    return this.DiagonalReinforcment.Bottom.Count.ToString() + "~" + dia.ToString();
                }
                else
                    return "";
            }
            else
            {
                // Any mesh value other than 1 takes this branch, which differs from mesh 1 only in
                // how a zero diameter is shown.
                if (DiagonalReinforcement != 0)
                {
                    double dia = this.DiagonalReinforcment.Bottom[0].Diameter * 1000;
                    int count = this.DiagonalReinforcment.Bottom.Count;
                    // A zero diameter is shown as "?" instead of 0, so four bars with no diameter
                    // set give "4~?".
                    if (dia != 0)
                        return count.ToString() + "~" + dia.ToString();
                    else
                        return count.ToString() + "~" + "?";
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Builds the closed stirrup outline around the top diagonal bar group. Only mesh 2 does
        /// anything, and only for groups of 4, 6 or 8 bars. Each corner sits one radius outward in
        /// X and Y from a corner bar's centre. The radius used is always the first bar's, even for
        /// the other three corners.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setTopDiagonalStirrup()
        {
            if (mesh == 1)
            {
            }
            if (mesh == 2)
            {
                var basePoint = new Point(this.width / 2, this.height - this.covers.Top - this.covers.Diagonal);
                // The old outline is cleared first, so a group count outside 4, 6 or 8 leaves
                // Top.Polyline null rather than keeping an outline from an earlier call.
                this.DiagonalStirrup1.Top.Polyline = null;


                #region Line 4 Bar
                // With four bars, bars 0 and 1 get offsets of −Y with −X and +X, and bars 2 and 3
                // get +Y with −X and +X. Bar 0 at (0.10, 0.10) with radius 0.01 gives a corner at
                // (0.09, 0.09).
                if (this.DiagonalReinforcment.Top.Count == 4)
                {
                    var points = new List<Point>();
                    var pt1 = new Point(this.DiagonalReinforcment.Top[0].Section.Center.X - DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[0].Section.Center.Y - DiagonalReinforcment.Top[0].Section.Radius);
                    var pt2 = new Point(this.DiagonalReinforcment.Top[1].Section.Center.X + DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[1].Section.Center.Y - DiagonalReinforcment.Top[0].Section.Radius);
                    var pt3 = new Point(this.DiagonalReinforcment.Top[2].Section.Center.X - DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[2].Section.Center.Y + DiagonalReinforcment.Top[0].Section.Radius);
                    var pt4 = new Point(this.DiagonalReinforcment.Top[3].Section.Center.X + DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[3].Section.Center.Y + DiagonalReinforcment.Top[0].Section.Radius);
                    // pt4 is added before pt3, so the outline visits bars 0, 1, 3, 2. With the
                    // offsets above, that order goes round the corners in turn and does not cross
                    // from bar 1 to bar 2.
                    points.Add(pt1);
                    points.Add(pt2);
                    points.Add(pt4);
                    points.Add(pt3);

                    // The true argument closes the outline, so the last corner joins back to pt1.
                    var poly = new Polyline(points.ToArray(), true);
                    // In the four-bar case a zero radius is swapped for a fillet of 0.01, so the
                    // corners are still rounded. The six- and eight-bar cases pass the radius
                    // unchanged.
                    if (DiagonalReinforcment.Top[0].Section.Radius == 0)
                    {
                        poly.Fillet(0.01);
                    }
                    else
                    {
                        poly.Fillet(DiagonalReinforcment.Top[0].Section.Radius);
                    }


                    this.DiagonalStirrup1.Top.Polyline = poly;

                }
                #endregion

                #region Line 6 Bar
                // With six bars, only the corner bars 0, 1, 5 and 4 are used, in that order. The
                // middle bars 2 and 3 do not shape the outline.
                if (this.DiagonalReinforcment.Top.Count == 6)
                {
                    var points = new List<Point>();
                    var pt1 = new Point(this.DiagonalReinforcment.Top[0].Section.Center.X - DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[0].Section.Center.Y - DiagonalReinforcment.Top[0].Section.Radius);
                    var pt2 = new Point(this.DiagonalReinforcment.Top[1].Section.Center.X + DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[1].Section.Center.Y - DiagonalReinforcment.Top[0].Section.Radius);
                    // Bar 5 takes the +X offset and bar 4 the −X offset. This is the reverse of
                    // the index order, because here the corners are listed in the order they are
                    // added.
                    var pt3 = new Point(this.DiagonalReinforcment.Top[5].Section.Center.X + DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[5].Section.Center.Y + DiagonalReinforcment.Top[0].Section.Radius);
                    var pt4 = new Point(this.DiagonalReinforcment.Top[4].Section.Center.X - DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[4].Section.Center.Y + DiagonalReinforcment.Top[0].Section.Radius);
                    points.Add(pt1);
                    points.Add(pt2);
                    points.Add(pt3);
                    points.Add(pt4);

                    var poly = new Polyline(points.ToArray(), true);
                    // The fillet radius equals the bar radius, so each rounded corner follows the
                    // bar it wraps.
                    poly.Fillet(DiagonalReinforcment.Top[0].Section.Radius);


                    this.DiagonalStirrup1.Top.Polyline = poly;

                }
                #endregion

                #region Line 8 Bar
                // With eight bars the corners are bars 0, 1, 7 and 6, again taken in drawing
                // order. Bars 2 to 5 are ignored, as the middle bars are in the six-bar case.
                if (this.DiagonalReinforcment.Top.Count == 8)
                {
                    var points = new List<Point>();
                    var pt1 = new Point(this.DiagonalReinforcment.Top[0].Section.Center.X - DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[0].Section.Center.Y - DiagonalReinforcment.Top[0].Section.Radius);
                    var pt2 = new Point(this.DiagonalReinforcment.Top[1].Section.Center.X + DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[1].Section.Center.Y - DiagonalReinforcment.Top[0].Section.Radius);
                    var pt3 = new Point(this.DiagonalReinforcment.Top[7].Section.Center.X + DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[7].Section.Center.Y + DiagonalReinforcment.Top[0].Section.Radius);
                    var pt4 = new Point(this.DiagonalReinforcment.Top[6].Section.Center.X - DiagonalReinforcment.Top[0].Section.Radius, DiagonalReinforcment.Top[6].Section.Center.Y + DiagonalReinforcment.Top[0].Section.Radius);
                    points.Add(pt1);
                    points.Add(pt2);
                    points.Add(pt3);
                    points.Add(pt4);

                    var poly = new Polyline(points.ToArray(), true);
                    poly.Fillet(DiagonalReinforcment.Top[0].Section.Radius);


                    this.DiagonalStirrup1.Top.Polyline = poly;

                }
                #endregion
                // This tag is written for any mesh-2 group that received a polyline. For a count
                // other than 4, 6 or 8, no polyline is built and the tag is skipped.
                if (this.DiagonalStirrup1.Top.Polyline != null)
                    this.DiagonalStirrup1.Top.Polyline.XData["VALDANEX_SPND_SEC_DIAGONALSTIRRUP"] = "1";
            }
        }

        /// <summary>
        /// Builds the stirrup outline around the bottom diagonal bar group. It uses the same corner
        /// rules as the top builder, with bars from DiagonalReinforcment.Bottom. It does not clear
        /// Bottom.Polyline first, so a count outside 4, 6 or 8 leaves whatever polyline was there
        /// before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setBottomDiagonalStirrup()
        {
            if (mesh == 1)
            {
            }
            if (mesh == 2)
            {
                #region Line 4 Bar
                // Bars 0, 1, 3 and 2 give the corners in that order, each pushed out by the first
                // bottom bar's radius. So bar 1 at (0.50, 0.10) with radius 0.01 gives (0.51,
                // 0.09).
                if (this.DiagonalReinforcment.Bottom.Count == 4)
                {
                    var points = new List<Point>();
                    var pt1 = new Point(this.DiagonalReinforcment.Bottom[0].Section.Center.X - DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[0].Section.Center.Y - DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt2 = new Point(this.DiagonalReinforcment.Bottom[1].Section.Center.X + DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[1].Section.Center.Y - DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt3 = new Point(this.DiagonalReinforcment.Bottom[2].Section.Center.X - DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[2].Section.Center.Y + DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt4 = new Point(this.DiagonalReinforcment.Bottom[3].Section.Center.X + DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[3].Section.Center.Y + DiagonalReinforcment.Bottom[0].Section.Radius);
                    points.Add(pt1);
                    points.Add(pt2);
                    points.Add(pt4);
                    points.Add(pt3);

                    var poly = new Polyline(points.ToArray(), true);
                    // The fillet radius is taken from the first top bar, not from the bottom
                    // group. A zero top radius is again swapped for 0.01.
                    if (DiagonalReinforcment.Top[0].Section.Radius == 0)
                    {
                        poly.Fillet(0.01);
                    }
                    else
                    {
                        poly.Fillet(DiagonalReinforcment.Top[0].Section.Radius);
                    }
                    // This overwrites any outline already stored for the bottom group.
                    this.DiagonalStirrup1.Bottom.Polyline = poly;

                }
                #endregion

                #region Line 6 Bar
                // The six-bar outline uses corner bars 0, 1, 5 and 4, the same pattern as the top
                // group.
                if (this.DiagonalReinforcment.Bottom.Count == 6)
                {
                    var points = new List<Point>();
                    var pt1 = new Point(this.DiagonalReinforcment.Bottom[0].Section.Center.X - DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[0].Section.Center.Y - DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt2 = new Point(this.DiagonalReinforcment.Bottom[1].Section.Center.X + DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[1].Section.Center.Y - DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt3 = new Point(this.DiagonalReinforcment.Bottom[5].Section.Center.X + DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[5].Section.Center.Y + DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt4 = new Point(this.DiagonalReinforcment.Bottom[4].Section.Center.X - DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[4].Section.Center.Y + DiagonalReinforcment.Bottom[0].Section.Radius);
                    points.Add(pt1);
                    points.Add(pt2);
                    points.Add(pt3);
                    points.Add(pt4);

                    var poly = new Polyline(points.ToArray(), true);
                    // The fillet is taken from the top group's first bar here too, so Top must
                    // contain at least one bar.
                    poly.Fillet(this.DiagonalReinforcment.Top[0].Section.Radius);


                    this.DiagonalStirrup1.Bottom.Polyline = poly;

                }
                #endregion

                #region Line 8 Bar
                // The eight-bar outline uses corner bars 0, 1, 7 and 6. The fillet again comes
                // from the top group's first bar.
                if (this.DiagonalReinforcment.Bottom.Count == 8)
                {
                    var points = new List<Point>();
                    var pt1 = new Point(this.DiagonalReinforcment.Bottom[0].Section.Center.X - DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[0].Section.Center.Y - DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt2 = new Point(this.DiagonalReinforcment.Bottom[1].Section.Center.X + DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[1].Section.Center.Y - DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt3 = new Point(this.DiagonalReinforcment.Bottom[7].Section.Center.X + DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[7].Section.Center.Y + DiagonalReinforcment.Bottom[0].Section.Radius);
                    var pt4 = new Point(this.DiagonalReinforcment.Bottom[6].Section.Center.X - DiagonalReinforcment.Bottom[0].Section.Radius, DiagonalReinforcment.Bottom[6].Section.Center.Y + DiagonalReinforcment.Bottom[0].Section.Radius);
                    points.Add(pt1);
                    points.Add(pt2);
                    points.Add(pt3);
                    points.Add(pt4);

                    var poly = new Polyline(points.ToArray(), true);
                    poly.Fillet(this.DiagonalReinforcment.Top[0].Section.Radius);


                    this.DiagonalStirrup1.Bottom.Polyline = poly;

                }
                #endregion
                this.DiagonalStirrup1.Bottom.Polyline.XData["VALDANEX_SPND_SEC_DIAGONALSTIRRUP"] = "1";
            }
        }

        /// <summary>
        /// Rebuilds both stirrup outlines, the bottom one first and then the top one. Each builder
        /// writes only its own DiagonalStirrup1 slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setDiagonalStirrup()
        {
            setBottomDiagonalStirrup();
            setTopDiagonalStirrup();
        }
        /// <summary>
        /// Returns a new two-item list on each read: the top stirrup first, then the bottom one.
        /// Either item's Polyline may be null.
        /// </summary>
        private List<SecRebar> DiagonalStirrups
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                var rebars = new List<SecRebar>();
                rebars.Add(this.DiagonalStirrup1.Top);
                rebars.Add(this.DiagonalStirrup1.Bottom);

                return rebars;
            }
        }
        /// <summary>
        /// Collects the stirrup outlines that exist into a new Entities collection, top before
        /// bottom. If neither group got an outline, the collection is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Entities DiagonalStirruptoEntity()
        {
            var _ents = new Entities();
            foreach (var rebar in DiagonalStirrups)
            {
                // A group whose count is not 4, 6 or 8 has no polyline and is skipped here.
                if (rebar.Polyline != null)
                {
                    _ents.Add(rebar.Polyline);
                }

            }

            return _ents;
        }

        /// <summary>
        /// Draws the full front-view outline of the spandrel. The span runs from x = 0 to length
        /// and from y = 0 to height, with flange bands of depth TopHeight below and above it. There
        /// are edge lines at x = −Left and x = length + Right, and four notched lines that join the
        /// bands to those edges. All eight polylines replace FrontView.Polyline at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void generateFv()
        {
            var pts1 = new List<Point>();
            var pts2 = new List<Point>();
            var pts3 = new List<Point>();
            var pts4 = new List<Point>();
            var pts5 = new List<Point>();
            var pts6 = new List<Point>();
            var pts7 = new List<Point>();
            var pts8 = new List<Point>();


            var polys = new List<Polyline>();

            // This is the lower band as an open U shape: down the x = 0 edge from −TopHeight to 0,
            // across the span, and back down at x = length.
            var pt1 = new Point(0, 0 - this.TopHeight);
            var pt2 = new Point(0, 0);
            var pt3 = new Point(0 + this.length, 0);
            var pt4 = new Point(0 + this.length, 0 - this.TopHeight);

            pts1.Add(pt1);
            pts1.Add(pt2);
            pts1.Add(pt3);
            pts1.Add(pt4);

            var poly1 = new Polyline(pts1.ToArray(), false);
            poly1.XData["VALDANEX_SPND_BODY"] = "1";

            // This is the upper band, a mirror of the lower one about the span. It opens upward
            // from y = height to height + TopHeight.
            var pt5 = new Point(0, this.height + this.TopHeight);
            var pt6 = new Point(0, this.height);
            var pt7 = new Point(0 + this.length, this.height);
            var pt8 = new Point(0 + this.length, this.height + this.TopHeight);

            pts2.Add(pt5);
            pts2.Add(pt6);
            pts2.Add(pt7);
            pts2.Add(pt8);

            var poly2 = new Polyline(pts2.ToArray(), false);
            poly2.XData["VALDANEX_SPND_BODY"] = "1";

            // The left edge line at x = −Left covers the full depth, from the bottom of the lower
            // band to the top of the upper band.
            var pt9 = new Point(0 - this.Left, 0 - this.TopHeight);
            var pt10 = new Point(0 - this.Left, this.height + this.TopHeight);

            pts3.Add(pt9);
            pts3.Add(pt10);
            var poly3 = new Polyline(pts3.ToArray(), false);
            poly3.XData["VALDANEX_SPND_BODY"] = "1";

            // The right edge line at x = length + Right covers the same full depth as the left
            // edge line.
            var pt11 = new Point(0 + this.length + this.Right, 0 - this.TopHeight);
            var pt12 = new Point(0 + this.length + this.Right, this.height + this.TopHeight);
            pts4.Add(pt11);
            pts4.Add(pt12);
            var poly4 = new Polyline(pts4.ToArray(), false);
            poly4.XData["VALDANEX_SPND_BODY"] = "1";


            // This is the lower-left joining line, from x = 0 to −Left along y = −TopHeight.
            // Partway along it steps up 0.05, crosses diagonally to 0.05 below the line, and drops
            // back. That notch is width wide and centred at −Left/2. With width 0.3 and Left 1.0
            // it runs from x = −0.35 to −0.65.
            var pt13 = new Point(0, 0 - this.TopHeight);
            var pt14 = new Point(0 + 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight);
            var pt15 = new Point(0 + 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight + 0.05);
            var pt16 = new Point(0 - 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight - 0.05);
            var pt17 = new Point(0 - 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight);
            var pt18 = new Point(0 - this.Left, 0 - this.TopHeight);
            pts5.Add(pt13);
            pts5.Add(pt14);
            pts5.Add(pt15);
            pts5.Add(pt16);
            pts5.Add(pt17);
            pts5.Add(pt18);
            var poly5 = new Polyline(pts5.ToArray(), false);
            poly5.XData["VALDANEX_SPND_BODYCONT"] = "1";

            // The upper-left joining line has the same notch along y = height + TopHeight.
            var pt19 = new Point(0, this.height + this.TopHeight);
            var pt20 = new Point(0 + 0.5 * this.width - 0.5 * this.Left, this.height + this.TopHeight);
            var pt21 = new Point(0 + 0.5 * this.width - 0.5 * this.Left, this.height + this.TopHeight + 0.05);
            var pt22 = new Point(0 - 0.5 * this.width - 0.5 * this.Left, this.height + this.TopHeight - 0.05);
            var pt23 = new Point(0 - 0.5 * this.width - 0.5 * this.Left, this.height + this.TopHeight);
            var pt24 = new Point(0 - this.Left, this.height + this.TopHeight);
            pts6.Add(pt19);
            pts6.Add(pt20);
            pts6.Add(pt21);
            pts6.Add(pt22);
            pts6.Add(pt23);
            pts6.Add(pt24);
            var poly6 = new Polyline(pts6.ToArray(), false);
            poly6.XData["VALDANEX_SPND_BODYCONT"] = "1";

            // The upper-right joining line runs from x = length to length + Right. Its notch is
            // centred at length + Right/2, and the notch X order is reversed, so it is still
            // traced outward from the span.
            var pt25 = new Point(0 + this.length, this.height + this.TopHeight);
            var pt26 = new Point(0 + this.length + 0.5 * this.Right - 0.5 * this.width, this.height + this.TopHeight);
            var pt27 = new Point(0 + this.length + 0.5 * this.Right - 0.5 * this.width, this.height + this.TopHeight + 0.05);
            var pt28 = new Point(0 + this.length + 0.5 * this.Right + 0.5 * this.width, this.height + this.TopHeight - 0.05);
            var pt29 = new Point(0 + this.length + 0.5 * this.Right + 0.5 * this.width, this.height + this.TopHeight);
            var pt30 = new Point(0 + this.length + this.Right, this.height + this.TopHeight);
            pts7.Add(pt25);
            pts7.Add(pt26);
            pts7.Add(pt27);
            pts7.Add(pt28);
            pts7.Add(pt29);
            pts7.Add(pt30);
            var poly7 = new Polyline(pts7.ToArray(), false);
            poly7.XData["VALDANEX_SPND_BODYCONT"] = "1";

            // The lower-right joining line repeats the upper-right notch along y = −TopHeight.
            var pt31 = new Point(0 + this.length, 0 - this.TopHeight);
            var pt32 = new Point(0 + this.length + 0.5 * this.Right - 0.5 * this.width, 0 - this.TopHeight);
            var pt33 = new Point(0 + this.length + 0.5 * this.Right - 0.5 * this.width, 0 - this.TopHeight + 0.05);
            var pt34 = new Point(0 + this.length + 0.5 * this.Right + 0.5 * this.width, 0 - this.TopHeight - 0.05);
            var pt35 = new Point(0 + this.length + 0.5 * this.Right + 0.5 * this.width, 0 - this.TopHeight);
            var pt36 = new Point(0 + this.length + this.Right, 0 - this.TopHeight);
            pts8.Add(pt31);
            pts8.Add(pt32);
            pts8.Add(pt33);
            pts8.Add(pt34);
            pts8.Add(pt35);
            pts8.Add(pt36);
            var poly8 = new Polyline(pts8.ToArray(), false);
            poly8.XData["VALDANEX_SPND_BODYCONT"] = "1";

            // The body lines are added first, in the order lower band, left edge, upper band,
            // right edge, and then the notched lines. Code that indexes FrontView.Polyline depends
            // on this order.
            polys.Add(poly1);
            polys.Add(poly3);
            polys.Add(poly2);
            polys.Add(poly4);

            polys.Add(poly5);
            polys.Add(poly6);

            polys.Add(poly7);
            polys.Add(poly8);

            // This replaces the whole list, so any outline from generateFv2 is discarded.
            this.FrontView.Polyline = polys;
        }

        /// <summary>
        /// Draws a shorter form of the front view. The lower band is kept, but the upper band
        /// becomes one straight line at y = height running from −Left to length + Right. The edge
        /// lines stop at height, and only the two lower notched lines are drawn, giving six
        /// polylines in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void generateFv2()
        {
            var pts1 = new List<Point>();
            var pts2 = new List<Point>();
            var pts3 = new List<Point>();
            var pts4 = new List<Point>();
            var pts5 = new List<Point>();
            var pts6 = new List<Point>();
            var pts7 = new List<Point>();
            var pts8 = new List<Point>();


            var polys = new List<Polyline>();

            var pt1 = new Point(0, 0 - this.TopHeight);
            var pt2 = new Point(0, 0);
            var pt3 = new Point(0 + this.length, 0);
            var pt4 = new Point(0 + this.length, 0 - this.TopHeight);

            pts1.Add(pt1);
            pts1.Add(pt2);
            pts1.Add(pt3);
            pts1.Add(pt4);

            var poly1 = new Polyline(pts1.ToArray(), false);
            poly1.XData["VALDANEX_SPND_BODY"] = "1";

            // The top line spans both edge offsets, so it also closes the tops of the two edge
            // lines.
            var pt9 = new Point(0 - this.Left, this.height);
            var pt10 = new Point(0 + this.length + this.Right, this.height);

            pts2.Add(pt9);
            pts2.Add(pt10);
            var poly2 = new Polyline(pts2.ToArray(), false);
            poly2.XData["VALDANEX_SPND_BODY"] = "1";

            // The edge lines run only from −TopHeight to height, because nothing is drawn above
            // the span in this form.
            var pt11 = new Point(0 - this.Left, 0 - this.TopHeight);
            var pt12 = new Point(0 - this.Left, this.height);
            pts3.Add(pt11);
            pts3.Add(pt12);
            var poly3 = new Polyline(pts3.ToArray(), false);
            poly3.XData["VALDANEX_SPND_BODY"] = "1";


            var pt13 = new Point(0 + this.length + this.Right, 0 - this.TopHeight);
            var pt14 = new Point(0 + this.length + this.Right, this.height);
            pts4.Add(pt13);
            pts4.Add(pt14);
            var poly4 = new Polyline(pts4.ToArray(), false);
            poly4.XData["VALDANEX_SPND_BODY"] = "1";


            // This is the lower-left notched line, the same as in generateFv: a 0.05 rise and a
            // 0.05 drop centred at −Left/2.
            var pt15 = new Point(0, 0 - this.TopHeight);
            var pt16 = new Point(0 + 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight);
            var pt17 = new Point(0 + 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight + 0.05);
            var pt18 = new Point(0 - 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight - 0.05);
            var pt19 = new Point(0 - 0.5 * this.width - 0.5 * this.Left, 0 - this.TopHeight);
            var pt20 = new Point(0 - this.Left, 0 - this.TopHeight);
            pts5.Add(pt15);
            pts5.Add(pt16);
            pts5.Add(pt17);
            pts5.Add(pt18);
            pts5.Add(pt19);
            pts5.Add(pt20);
            var poly5 = new Polyline(pts5.ToArray(), false);
            poly5.XData["VALDANEX_SPND_BODYCONT"] = "1";


            // This is the lower-right notched line, centred at length + Right/2.
            var pt21 = new Point(0 + this.length, 0 - this.TopHeight);
            var pt22 = new Point(0 + this.length + 0.5 * this.Right - 0.5 * this.width, 0 - this.TopHeight);
            var pt23 = new Point(0 + this.length + 0.5 * this.Right - 0.5 * this.width, 0 - this.TopHeight + 0.05);
            var pt24 = new Point(0 + this.length + 0.5 * this.Right + 0.5 * this.width, 0 - this.TopHeight - 0.05);
            var pt25 = new Point(0 + this.length + 0.5 * this.Right + 0.5 * this.width, 0 - this.TopHeight);
            var pt26 = new Point(0 + this.length + this.Right, 0 - this.TopHeight);
            pts6.Add(pt21);
            pts6.Add(pt22);
            pts6.Add(pt23);
            pts6.Add(pt24);
            pts6.Add(pt25);
            pts6.Add(pt26);
            var poly6 = new Polyline(pts6.ToArray(), false);
            poly6.XData["VALDANEX_SPND_BODYCONT"] = "1";


            polys.Add(poly1);
            polys.Add(poly3);
            polys.Add(poly2);
            polys.Add(poly4);

            polys.Add(poly5);
            polys.Add(poly6);

            // The six polylines are stored in the same leading order as in generateFv: lower band,
            // left edge, top line, right edge.
            this.FrontView.Polyline = polys;
        }


        /// <summary>
        /// Places a vertical line at x = −boundryElementLeft that reaches past the span by the same
        /// extension at both ends. The result is stored in FrontView.Top, replacing any line set
        /// before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void leftlineofspandrel()
        {
            // The hook extent is HookBond for the first top bar's diameter with fc and fy, times
            // 1.7 and times sin(alpha). Math.Sin reads alpha in radians. With no top bars the
            // extent stays 0.
            double hookExtent = 0;
            if (this.DiagonalReinforcment.Top.Count != 0)
                hookExtent = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy) * 1.7 * Math.Sin(alpha);


            // The extension is the larger of the hook extent and a quarter of the height. With
            // height 0.8 and a hook extent of 0.35, it is 0.35. With a hook extent of 0.15, the
            // floor of 0.2 is used.
            double extension = 0;
            if (hookExtent > this.height / 4)
                extension = hookExtent;
            else
                extension = this.height / 4;

            // The line runs from −extension up to height + extension, so its length is height plus
            // twice the extension.
            var pt1 = new Point(0 - this.boundryElementLeft, 0 - extension);
            var pt2 = new Point(0 - this.boundryElementLeft, 0 + extension + this.height);
            this.FrontView.Top = new Line(pt1, pt2);
            this.FrontView.Top.XData["VALDANEX_SPND_BODY"] = "1";
        }

        /// <summary>
        /// Same as leftlineofspandrel, except that the line stops at the top of the span. It also
        /// overwrites FrontView.Top.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void leftlineofspandrel2()
        {
            double hookExtent = 0;
            if (this.DiagonalReinforcment.Top.Count != 0)
                hookExtent = SecRebar.HookBond(this.DiagonalReinforcment.Top[0].Diameter, fc, fy) * 1.7 * Math.Sin(alpha);


            double extension = 0;
            if (hookExtent > this.height / 4)
                extension = hookExtent;
            else
                extension = this.height / 4;

            var pt1 = new Point(0 - this.boundryElementLeft, 0 - extension);
            // Only the lower end is extended: with height 0.8 and extension 0.2, the line runs
            // from −0.2 to 0.8.
            var pt2 = new Point(0 - this.boundryElementLeft, 0 + this.height);
            this.FrontView.Top = new Line(pt1, pt2);
            this.FrontView.Top.XData["VALDANEX_SPND_BODY"] = "1";
        }


        #endregion
    }
}
