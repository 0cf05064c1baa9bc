/*
 * Builds the annotation and bar-layout entities for a spandrel drawing: section cut marks labelled
 * 1 and 2, underlined-style titles with a scale caption, rotated dimensions for the front view and
 * both cross sections, and the placement of top and bottom flexural bars. Private creator methods
 * append new entities to instance lists and tag each one with an XData key; the public conversion
 * methods copy those lists into a fresh Entities collection for output. Creators only append and
 * never clear, so running one twice doubles its entities. Conversion before creation returns an
 * empty collection. Title and dimension code reads fixed segment indices of WidthSection,
 * midSpanSection and FrontView, so those shapes must already hold enough segments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NorreLia.Application;
using NorreLia.Mathematics;
using Extension = NorreLia.Mathematics.Extension;

namespace NorreLia.Spandrel
{
    public partial class SecSpandrel
    {
        /// <summary>
        /// Returns the mid-span cut marks and their labels as one Entities collection. It holds
        /// every polyline from sectionSigns2 followed by every text from sectionSignText2, and is
        /// empty until sectionSignCretor2 has filled them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities SignstoEntities2() //change the sectionSigns and sectionSignText to entityClass
        {
            Entities entities = new Entities();
            foreach (var vsign in sectionSigns2)
            {
                entities.Add(vsign);
            }
            // Texts are added after all polylines, so the two tick marks always come before the
            // two labels in the result.
            foreach (var sgntext in sectionSignText2)
            {
                entities.Add(sgntext);
            }
            return entities;
        }

        /// <summary>
        /// Draws the mid-span cut mark at x = length / 2: a tick above the member and a mirrored
        /// tick below it, each followed by a "2" label. Everything is appended to sectionSigns2 and
        /// sectionSignText2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sectionSignCretor2()
        {
            List<Point> points = new List<Point>();
            // The top tick sits at height + TopHeight * 1.6; for example, height 0.6 and TopHeight
            // 0.2 put it at y = 0.92. It runs from 0.35 to 0.1 right of the cut line, and point2
            // lies on the same line between them.
            Point point1 = new Point(0 + length / 2 + 0.35, height + TopHeight * 1.6);
            Point point2 = new Point(0 + length / 2 + 0.15, height + TopHeight * 1.6);
            Point point3 = new Point(0 + length / 2 + 0.1, height + TopHeight * 1.6);
            // The last point drops 0.25, so the top tick ends in a short leg pointing down toward
            // the member.
            Point point4 = new Point(0 + length / 2 + 0.1, height + TopHeight * 1.6 - 0.25);
            points.Add(point1);
            points.Add(point2);
            points.Add(point3);
            points.Add(point4);
            Polyline part1 = new Polyline(points.ToArray(), false);
            // The tag key lets these polylines be found again by their XData entry.
            part1.XData["VALDANEX_SPND_SECTIONSIGN"] = "1";
            sectionSigns2.Add(part1);

            List<Point> point22 = new List<Point>();
            // The bottom tick mirrors the top one about y = 0, at -TopHeight * 1.6, and its leg
            // rises 0.25 toward the member.
            Point point1_2 = new Point(0 + length / 2 + 0.35, -TopHeight * 1.6);
            Point point2_2 = new Point(0 + length / 2 + 0.15, -TopHeight * 1.6);
            Point point3_2 = new Point(0 + length / 2 + 0.1, -TopHeight * 1.6);
            Point point4_2 = new Point(0 + length / 2 + 0.1, -TopHeight * 1.6 + 0.25);
            point22.Add(point1_2);
            point22.Add(point2_2);
            point22.Add(point3_2);
            point22.Add(point4_2);
            Polyline part2 = new Polyline(point22.ToArray(), false);
            part2.XData["VALDANEX_SPND_SECTIONSIGN"] = "1";
            sectionSigns2.Add(part2);

            Text sectionText = new Text();
            sectionText.Value = "2";
            sectionText.Height = 0.25;
            // The label starts 0.4 right of the cut line, just past the tick's outer end at 0.35,
            // and at the tick's own y.
            sectionText.Position = new Point(0 + length / 2 + 0.4, height + TopHeight * 1.6);
            sectionText.XData["VALDANEX_SPND_SECTIONSIGN_TEXT"] = "1";
            sectionSignText2.Add(sectionText);
            Text sectionText2 = new Text();
            sectionText2.Value = "2";
            sectionText2.Height = 0.25;
            sectionText2.Position = new Point(0 + length / 2 + 0.4, -TopHeight * 1.6);
            sectionText2.XData["VALDANEX_SPND_SECTIONSIGN_TEXT"] = "1";
            sectionSignText2.Add(sectionText2);
        }

        //-------------------Sections-------------------------//
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities SignstoEntities() //change the sectionSigns and sectionSignText to entityClass
        {
            // Same as SignstoEntities2 but for the end cut: all of sectionSigns, then all of
            // sectionSignText.
            Entities entities = new Entities();
            foreach (var vsign in sectionSigns)
            {
                entities.Add(vsign);
            }
            foreach (var sgntext in sectionSignText)
            {
                entities.Add(sgntext);
            }
            return entities;
        }

        /// <summary>
        /// Builds the end cut mark with the same shape as sectionSignCretor2, but at x offset 0
        /// instead of length / 2 and with label "1". Its results go to sectionSigns and
        /// sectionSignText.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sectionSignCretor()
        {
            //sectionSign
            List<Point> points = new List<Point>();
            // The x values are offsets from 0, the left end of the member. The y values match the
            // mid-span mark, so both cut marks line up vertically.
            Point point1 = new Point(0 + 0.35, height+ TopHeight*1.6);
            Point point2 = new Point(0 + 0.15, height + TopHeight * 1.6);
            Point point3 = new Point(0 + 0.1, height + TopHeight * 1.6);
            Point point4 = new Point(0 + 0.1, height + TopHeight * 1.6-0.25);
            points.Add(point1);
            points.Add(point2);
            points.Add(point3);
            points.Add(point4);
            Polyline part1 = new Polyline(points.ToArray(), false);
            part1.XData["VALDANEX_SPND_SECTIONSIGN"] = "1";
            sectionSigns.Add(part1);

            List<Point> point22 = new List<Point>();
            // Lower tick at -TopHeight * 1.6 with its leg rising 0.25, mirroring the upper one.
            Point point1_2 = new Point(0 + 0.35, -TopHeight * 1.6);
            Point point2_2 = new Point(0 + 0.15, -TopHeight * 1.6);
            Point point3_2 = new Point(0 + 0.1, -TopHeight * 1.6);
            Point point4_2 = new Point(0+ 0.1, -TopHeight*1.6+0.25);
            point22.Add(point1_2);
            point22.Add(point2_2);
            point22.Add(point3_2);
            point22.Add(point4_2);
            Polyline part2 = new Polyline(point22.ToArray(), false);
            part2.XData["VALDANEX_SPND_SECTIONSIGN"] = "1";
            sectionSigns.Add(part2);

            Text sectionText = new Text();
            sectionText.Value = "1";
            sectionText.Height = 0.25;
            // Both labels sit 0.4 right of x = 0, level with their ticks.
            sectionText.Position = new Point(0+ 0.4, height+TopHeight * 1.6);
            sectionText.XData["VALDANEX_SPND_SECTIONSIGN_TEXT"] = "1";
            sectionSignText.Add(sectionText);
            Text sectionText2 = new Text();
            sectionText2.Value = "1";
            sectionText2.Height = 0.25;
            sectionText2.Position = new Point(0 + 0.4,  - TopHeight * 1.6);
            sectionText2.XData["VALDANEX_SPND_SECTIONSIGN_TEXT"] = "1";
            sectionSignText.Add(sectionText2);
        }
        /// <summary>
        /// Copies titlesection2, which titlecreatorMidsection fills, into a new Entities
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities Titlesection2toEntity()
        {
            Entities entities = new Entities();
            foreach (var t in titlesection2)
            {
                entities.Add(t);
            }
            return entities;
        }
        /// <summary>
        /// Adds the "2-2" title and its scale caption below the mid-span section. It centres them
        /// on the first segment of midSpanSection and lowers them by an amount tied to Scale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void titlecreatorMidsection()
        {
            // The value 1.9 is used only in the vertical drop title * Scale * 1.2 / 2, which is
            // 1.14 * Scale below the segment's mean y.
            double title=1.9;
            Text titleText = new Text();

            titleText.Value = "%%u" + "2-2";
            titleText.Height = 0.3;
            titleText.Align.Horizontal = HorizontalAlign.Center;
            titleText.Align.Vertical = VerticalAlign.Bottom;
            // The title is bottom-aligned at the midpoint of segment 0. For a segment from (0,0)
            // to (1,0) with Scale 1, the anchor is (0.5, -1.14) and the text rises from there.
            titleText.Position = new Point((midSpanSection.Segments[0].StartPoint.X + midSpanSection.Segments[0].EndPoint.X) / 2,
                (midSpanSection.Segments[0].StartPoint.Y + midSpanSection.Segments[0].EndPoint.Y - title*Scale* 1.2) / 2);
            titleText.XData["VALDANEX_SPND_TITLE"] = "1";
            titlesection2.Add(titleText);

            Text scaleText = new Text();
            // For scale 2 the caption reads "Scale1:50". The caption uses scale while the position
            // uses Scale, and each value is read as it stands.
            double scaleTextValue = 100 / scale;
            scaleText.Value = "Scale1:" + scaleTextValue.ToString();
            // The caption is top-aligned at the title's anchor minus the title height (0.3) and
            // the caption's own Height, so it hangs below the title with a gap.
            scaleText.Position = new Point((midSpanSection.Segments[0].StartPoint.X + midSpanSection.Segments[0].EndPoint.X) / 2,
                (midSpanSection.Segments[0].StartPoint.Y + midSpanSection.Segments[0].EndPoint.Y - title*Scale *  1.2) / 2- titleText.Height-scaleText.Height);
            scaleText.Align.Horizontal = HorizontalAlign.Center;
            scaleText.Align.Vertical = VerticalAlign.Top;
            scaleText.XData["VALDANEX_SPND_SCALE"] = "1";
            titlesection2.Add(scaleText);
        }


        /// <summary>
        /// Copies titlesection1, which titlecreatorWidthsection fills, into a new Entities
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities Titlesection1toEntity()
        {
            Entities entities = new Entities();
            foreach (var t in titlesection1)
            {
                entities.Add(t);
            }
            return entities;
        }

        /// <summary>
        /// Same layout as titlecreatorMidsection but labelled "1-1" and placed under WidthSection's
        /// first segment, with results in titlesection1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void titlecreatorWidthsection()
        {
            double title = 1.9;
            Text titleText = new Text();

            titleText.Value = "%%u" + "1-1";
            titleText.Height = 0.3;
            titleText.Align.Horizontal = HorizontalAlign.Center;
            titleText.Align.Vertical = VerticalAlign.Bottom;
            titleText.Position = new Point((WidthSection.Segments[0].StartPoint.X + WidthSection.Segments[0].EndPoint.X) / 2,
                (WidthSection.Segments[0].StartPoint.Y + WidthSection.Segments[0].EndPoint.Y -title* Scale * 1.2) / 2);
            titleText.XData["VALDANEX_SPND_TITLE"] = "1";
            titlesection1.Add(titleText);

            Text scaleText = new Text();
            double scaleTextValue = 100 / scale;
            scaleText.Value = "Scale1:" + scaleTextValue.ToString();
            // Same stacking as the mid-span caption: title anchor minus both text heights,
            // top-aligned.
            scaleText.Position = new Point((WidthSection.Segments[0].StartPoint.X + WidthSection.Segments[0].EndPoint.X) / 2,
                (WidthSection.Segments[0].StartPoint.Y + WidthSection.Segments[0].EndPoint.Y - title*Scale* 1.2) / 2-scaleText.Height-titleText.Height);
            scaleText.Align.Horizontal = HorizontalAlign.Center;
            scaleText.Align.Vertical = VerticalAlign.Top;
            scaleText.XData["VALDANEX_SPND_SCALE"] = "1";
            titlesection1.Add(scaleText);
        }

        //-------------------PolylineTitles-------------------- //
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities TitleToEntity()
        {
            // Copies titlefront, which titlecreatorfront fills, into a new Entities collection.
            Entities entities = new Entities();
            foreach (var e in titlefront)
            {
                entities.Add(e);
            }
            return entities;
        }

        /// <summary>
        /// Adds the front-view title and scale caption under the first polyline of FrontView. The
        /// title text comes from label, and the vertical drop also includes TopHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void titlecreatorfront()
        {
            double title = 1.9;
            Text titleText = new Text();

            // The title shows label's string form after the prefix, not a fixed section name.
            titleText.Value = "%%u" + label.ToString();
            titleText.Height = 0.3;
            titleText.Align.Horizontal = HorizontalAlign.Center;
            titleText.Align.Vertical = VerticalAlign.Bottom;
            // x is midway between the start of segment 0 and the end of segment 2. y averages
            // segment 1's start and segment 2's end, then lowers by (TopHeight * 2 + title * scale
            // * 1.2) / 2. For TopHeight 0.2 and scale 1 that is 1.34 below the mean.
            titleText.Position = new Point((FrontView.Polyline[0].Segments[0].StartPoint.X + FrontView.Polyline[0].Segments[2].EndPoint.X) / 2,
                (FrontView.Polyline[0].Segments[1].StartPoint.Y + FrontView.Polyline[0].Segments[2].EndPoint.Y - TopHeight*2 - title * scale * 1.2) / 2);
            titleText.XData["VALDANEX_SPND_TITLE"] = "1";
            titlefront.Add(titleText);

            Text scaleText = new Text();
            double scaleTextValue = 100 / scale;
            scaleText.Value = "Scale1:" + scaleTextValue.ToString();
            // The caption's x averages segment 1's start and segment 2's end, unlike the title's
            // x. Its y is the title's y less both text heights.
            scaleText.Position = new Point((FrontView.Polyline[0].Segments[1].StartPoint.X + FrontView.Polyline[0].Segments[2].EndPoint.X) / 2,
                (FrontView.Polyline[0].Segments[1].StartPoint.Y + FrontView.Polyline[0].Segments[2].EndPoint.Y-TopHeight * 2 - title * scale * 1.2) / 2 - titleText.Height - scaleText.Height);
            scaleText.Align.Horizontal = HorizontalAlign.Center;
            scaleText.Align.Vertical = VerticalAlign.Top;
            scaleText.XData["VALDANEX_SPND_SCALE"] = "1";
            titlefront.Add(scaleText);
        }
        //-------------------Dimensions-------------------------//
        private List<Dimension> DimlistfrontProp
        {
            // Returns a new list holding the same entries as Dimlistfront, so callers who iterate
            // it never change the field's own list.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Dimension> result = new List<Dimension>();
                foreach (var e in Dimlistfront)
                {
                    result.Add(e);
                }
                return result;
            }
        }

        /// <summary>
        /// Wraps every front-view dimension from DimlistfrontProp in a new Entities collection. It
        /// is empty until lengthDimensionfront has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities FrontViewDimToEntity()
        {
            Entities entities = new Entities();
            foreach (var e in DimlistfrontProp)
            {
                entities.Add(e);
            }
            return entities;
        }

        /// <summary>
        /// Adds one overall-length dimension from the start of segment 0 to the end of segment 2 of
        /// FrontView's first polyline, tagged VALDANEX_SPND_DIM.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lengthDimensionfront()
        {
            Point startpoint = new Point(FrontView.Polyline[0].Segments[0].StartPoint.X, FrontView.Polyline[0].Segments[0].StartPoint.Y);
            Point endpoint = new Point(FrontView.Polyline[0].Segments[2].EndPoint.X, FrontView.Polyline[0].Segments[2].EndPoint.Y);
            Point centerpoint = new Point((startpoint.X + endpoint.X) / 2, (startpoint.Y + endpoint.Y) / 2);
            // Angle argument 0 gives a horizontal measurement. The dimension line passes through
            // the midpoint of the two points, with no offset from the geometry.
            RotatedDimension dim = new RotatedDimension(Extension.ToRadian(0d), startpoint, endpoint, centerpoint);
            // DimScale is applied to each dimension built in this file.
            dim.LinearScale = DimScale;
            dim.XData["VALDANEX_SPND_DIM"] = "1";
            Dimlistfront.Add(dim);
        }
        //-------------dim 1----------------//
        private List<Dimension> Dimlist1Prop
        {
            // Returns a new list holding the same entries as Dimlist1, which WidthDimension and
            // heightDimension fill.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Dimension> result = new List<Dimension>();
                foreach (var e in Dimlist1)
                {
                    result.Add(e);
                }
                return result;
            }
        }

        /// <summary>
        /// Wraps every width-section dimension in a new Entities collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities SectionOneDimToEntity()
        {
            Entities entities = new Entities();
            foreach (var e in Dimlist1Prop)
            {
                entities.Add(e);
            }
            return entities;
        }

        /// <summary>
        /// Dimensions segment 0 of WidthSection horizontally, tagged VALDANEX_SPND_SEC_DIM.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WidthDimension()
        {
            Point startpoint = new Point(WidthSection.Segments[0].StartPoint.X, WidthSection.Segments[0].StartPoint.Y);
            Point endpoint = new Point(WidthSection.Segments[0].EndPoint.X, WidthSection.Segments[0].EndPoint.Y);
            // The dimension line is lowered from the segment midpoint by width. For width 0.3 and
            // a segment at y = 0, it sits at y = -0.3.
            Point centerpoint = new Point((startpoint.X+endpoint.X)/2, (startpoint.Y+endpoint.Y)/2-width);
            RotatedDimension dim = new RotatedDimension(Extension.ToRadian(0d),startpoint, endpoint, centerpoint);
            dim.LinearScale = DimScale;
            dim.XData["VALDANEX_SPND_SEC_DIM"] = "1";
            Dimlist1.Add(dim);
        }

        /// <summary>
        /// Adds vertical dimensions to WidthSection. The count depends on width2: two when it is
        /// positive, otherwise one. All go into Dimlist1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void heightDimension()
        {
            // When width2 > 0, segments 3, 5 and 7 must exist; otherwise only segment 3 is read.
            if (width2 > 0)
            {
                Point startpoint = new Point(WidthSection.Segments[3].StartPoint.X, WidthSection.Segments[3].StartPoint.Y);
                Point endpoint = new Point(WidthSection.Segments[3].EndPoint.X, WidthSection.Segments[3].EndPoint.Y);
                // Segment 3 is dimensioned on its own, with the line shifted right of its midpoint
                // by width.
                Point centerpoint = new Point((startpoint.X + endpoint.X) / 2+width, (startpoint.Y + endpoint.Y) / 2);
                RotatedDimension dim = new RotatedDimension(Extension.ToRadian(90), startpoint, endpoint, centerpoint);
                dim.LinearScale = DimScale;
                dim.XData["VALDANEX_SPND_SEC_DIM"] = "1";
                Dimlist1.Add(dim);
                Point startpoint2 = new Point(WidthSection.Segments[5].StartPoint.X, WidthSection.Segments[5].StartPoint.Y);
                // The second dimension spans from the start of segment 5 to the end of segment 7,
                // so it measures across three segments. Its line is shifted left by width.
                Point endpoint2 = new Point(WidthSection.Segments[7].EndPoint.X, WidthSection.Segments[7].EndPoint.Y);
                Point centerpoint2 = new Point((startpoint2.X + endpoint2.X) / 2-width, (startpoint2.Y + endpoint2.Y) / 2);
                RotatedDimension dim2 = new RotatedDimension(Extension.ToRadian(90), startpoint2, endpoint2, centerpoint2);
                dim2.LinearScale = DimScale;
                dim2.XData["VALDANEX_SPND_SEC_DIM"] = "1";
                Dimlist1.Add(dim2);
            }
            else
            {
                Point startpoint3 = new Point(WidthSection.Segments[3].StartPoint.X, WidthSection.Segments[3].StartPoint.Y);
                Point endpoint3 = new Point(WidthSection.Segments[3].EndPoint.X, WidthSection.Segments[3].EndPoint.Y);
                // With width2 not positive, segment 3 is dimensioned on the left side (minus
                // width) instead of the right.
                Point centerpoint3 = new Point((startpoint3.X + endpoint3.X) / 2-width, (startpoint3.Y + endpoint3.Y) / 2);
                RotatedDimension dim3 = new RotatedDimension(Extension.ToRadian(90), startpoint3, endpoint3, centerpoint3);
                dim3.LinearScale = DimScale;
                dim3.XData["VALDANEX_SPND_SEC_DIM"] = "1";
                Dimlist1.Add(dim3);
            }
        }

        //------------------Mid span---------------//
        private List<Dimension> midDimlist1Prop
        {
            // Returns a new list holding the same entries as midDimlist1, which midWidthDimension
            // and midheightDimension fill.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<Dimension> result = new List<Dimension>();
                foreach (var e in midDimlist1)
                {
                    result.Add(e);
                }
                return result;
            }
        }

        /// <summary>
        /// Wraps every mid-span section dimension in a new Entities collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities MidSectionDimToEntity()
        {
            Entities entities = new Entities();
            foreach (var e in midDimlist1Prop)
            {
                entities.Add(e);
            }
            return entities;
        }

        /// <summary>
        /// Mirror of WidthDimension for midSpanSection: a horizontal dimension of segment 0, stored
        /// in midDimlist1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void midWidthDimension()
        {
            Point startpoint = new Point(midSpanSection.Segments[0].StartPoint.X, midSpanSection.Segments[0].StartPoint.Y);
            Point endpoint = new Point(midSpanSection.Segments[0].EndPoint.X, midSpanSection.Segments[0].EndPoint.Y);
            // The +0 leaves the y shift equal to -width, the same drop used for the width section.
            Point centerpoint = new Point((startpoint.X + endpoint.X) / 2, (startpoint.Y + endpoint.Y) / 2+0-width);
            RotatedDimension dim = new RotatedDimension(Extension.ToRadian(0d), startpoint, endpoint, centerpoint);
            dim.LinearScale = DimScale;
            dim.XData["VALDANEX_SPND_SEC_DIM"] = "1";
            midDimlist1.Add(dim);
        }

        /// <summary>
        /// Mirror of heightDimension for midSpanSection, with the same segment indices and offsets,
        /// driven by width2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void midheightDimension()
        {
            // Segments 3, 5 and 7 of midSpanSection are needed in this branch.
            if (width2 > 0)
            {
                Point startpoint = new Point(midSpanSection.Segments[3].StartPoint.X, midSpanSection.Segments[3].StartPoint.Y);
                Point endpoint = new Point(midSpanSection.Segments[3].EndPoint.X, midSpanSection.Segments[3].EndPoint.Y);
                Point centerpoint = new Point((startpoint.X + endpoint.X) / 2+width, (startpoint.Y + endpoint.Y) / 2);
                RotatedDimension dim = new RotatedDimension(Extension.ToRadian(90), startpoint, endpoint, centerpoint);
                dim.LinearScale = DimScale;
                dim.XData["VALDANEX_SPND_SEC_DIM"] = "1";
                midDimlist1.Add(dim);
                Point startpoint2 = new Point(midSpanSection.Segments[5].StartPoint.X, midSpanSection.Segments[5].StartPoint.Y);
                Point endpoint2 = new Point(midSpanSection.Segments[7].EndPoint.X, midSpanSection.Segments[7].EndPoint.Y);
                Point centerpoint2 = new Point((startpoint2.X + endpoint2.X) / 2-width, (startpoint2.Y + endpoint2.Y) / 2);
                RotatedDimension dim2 = new RotatedDimension(Extension.ToRadian(90), startpoint2, endpoint2, centerpoint2);
                dim2.LinearScale = DimScale;
                dim2.XData["VALDANEX_SPND_SEC_DIM"] = "1";
                midDimlist1.Add(dim2);
            }
            else
            {
                Point startpoint3 = new Point(midSpanSection.Segments[3].StartPoint.X, midSpanSection.Segments[3].StartPoint.Y);
                Point endpoint3 = new Point(midSpanSection.Segments[3].EndPoint.X, midSpanSection.Segments[3].EndPoint.Y);
                Point centerpoint3 = new Point((startpoint3.X + endpoint3.X) / 2-width, (startpoint3.Y + endpoint3.Y) / 2);
                RotatedDimension dim3 = new RotatedDimension(Extension.ToRadian(90), startpoint3, endpoint3, centerpoint3);
                // This dimension gets no XData tag, unlike its counterpart in heightDimension, so
                // lookups by VALDANEX_SPND_SEC_DIM will not find it.
                dim3.LinearScale = DimScale;
                midDimlist1.Add(dim3);
            }
        }
        //---------flexures------------//
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFlexuralTopPosition()
        {
            // Places the top bars and keeps each bar's center and its Section.Center equal. mesh 1
            // puts a single main bar on the centre line; any other value puts two main bars at the
            // corners. Main[0] must exist, and Main[1] too when mesh is not 1.
            if(mesh==1)
            {
                SecRebar topflexursMain = flexuraltop.Main[0];
                // The main bar touches the top cover: its centre is one radius below height -
                // covers.Top.
                topflexursMain.center = new Point(width / 2, height - covers.Top - topflexursMain.Radius);
                topflexursMain.Section.Center = topflexursMain.center;
                topflexursMain.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // With one main bar, added bars are stacked down the centre line over a fixed 0.25
                // depth. With 3 added bars the step is 0.25 / 4 = 0.0625, giving drops of 0.0625,
                // 0.125 and 0.1875 below the cover line.
                double firstpoint = 0.25;
                double distance = firstpoint / (flexuraltop.Added.Count + 1);
                double dis = distance;
                foreach (var vFlxuresAdded in flexuraltop.Added)
                {
                    vFlxuresAdded.center = new Point(width / 2, height - covers.Top - dis);
                    vFlxuresAdded.Section.Center = vFlxuresAdded.center;
                    vFlxuresAdded.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    dis = dis + distance;
                }
            }
            else
            {
                SecRebar topflexursMain = flexuraltop.Main[0];
                // The first main bar sits in the top-left corner, inset from the left and top
                // covers by its radius.
                topflexursMain.center = new Point(covers.Left + topflexursMain.Radius, height - covers.Top - topflexursMain.Radius);
                topflexursMain.Section.Center = topflexursMain.center;
                topflexursMain.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // The second main bar mirrors the first in the top-right corner, using its own
                // radius.
                SecRebar topflexursMain2 = flexuraltop.Main[1];
               topflexursMain2.center = new Point(width - covers.Right - topflexursMain2.Radius,
                   height - covers.Top - topflexursMain2.Radius);
                topflexursMain2.Section.Center = topflexursMain2.center;
                topflexursMain2.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // This is the clear span between the two main bar centres. Splitting it into
                // Added.Count + 1 equal steps places the added bars evenly. For example, width
                // 0.3, covers 0.03 and radii 0.008 give 0.224; with one added bar the step is
                // 0.112, which centres it at x = 0.15.
                double firstpoint = width - covers.Left-covers.Right-topflexursMain.Radius- topflexursMain2.Radius;
                double distance = firstpoint / (flexuraltop.Added.Count + 1);
                double dis = distance;
                foreach (var vFlxuresAdded in flexuraltop.Added)
                {
                    // x counts whole steps from the first main bar's centre. y uses the added
                    // bar's own radius, so bars of different size still touch the top cover.
                    vFlxuresAdded.center = new Point(covers.Left + topflexursMain.Radius + dis, height - covers.Top - vFlxuresAdded.Radius);
                    vFlxuresAdded.Section.Center = vFlxuresAdded.center;
                    vFlxuresAdded.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    dis = dis + distance;
                }
            }    
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFlexuralBottomPosition()
        {
            // Same layout as setFlexuralTopPosition, measured up from covers.Bottom instead of
            // down from the top. Main[0] is required, and Main[1] too when mesh is not 1.
            if (mesh == 1)
            {       
                SecRebar topflexursMain = flexuralbottom.Main[0];
                topflexursMain.center = new Point(width / 2, covers.Bottom + topflexursMain.Radius);
                topflexursMain.Section.Center = topflexursMain.center;
                topflexursMain.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // The centre-line stack rises over a fixed 0.25 height. Each added bar sits at
                // covers.Bottom plus a whole number of steps of 0.25 / (Added.Count + 1).
                double firstpoint = 0.25;
                double distance = firstpoint / (flexuralbottom.Added.Count + 1);
                double dis = distance;
                foreach (var vFlxuresAdded in flexuralbottom.Added)
                {
                    vFlxuresAdded.center = new Point(width / 2, covers.Bottom + dis);
                    vFlxuresAdded.Section.Center = vFlxuresAdded.center;
                    vFlxuresAdded.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    dis = dis + distance;
                }
            }
            else
            {
                SecRebar topflexursMain = flexuralbottom.Main[0];
                // Bottom-left corner bar, inset from the left and bottom covers by its radius.
                topflexursMain.center = new Point(covers.Left + topflexursMain.Radius, covers.Bottom + topflexursMain.Radius);
                topflexursMain.Section.Center = topflexursMain.center;
                topflexursMain.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                SecRebar topflexursMain2 = flexuralbottom.Main[1];
                topflexursMain2.center = new Point(width - covers.Right - topflexursMain2.Radius,
                    covers.Bottom + topflexursMain2.Radius);
                topflexursMain2.Section.Center = topflexursMain2.center;
                topflexursMain2.Section.XData["VALDANEX_SPND_SEC_FLEXURE"] = "1";
                // Same clear-span split as the top layer, taken between the two bottom corner
                // bars.
                double firstpoint = width - covers.Left - covers.Right - topflexursMain.Radius - topflexursMain2.Radius;
                double distance = firstpoint / (flexuralbottom.Added.Count + 1);
                double dis = distance;
                foreach (var vFlxuresAdded in flexuralbottom.Added)
                {
                    // Each added bar touches the bottom cover through its own radius and is spaced
                    // evenly along x.
                    vFlxuresAdded.center = new Point(covers.Left + topflexursMain.Radius + dis, covers.Bottom + vFlxuresAdded.Radius);
                    vFlxuresAdded.Section.Center = vFlxuresAdded.center;
                    vFlxuresAdded.Section.XData["VALDANEX_SPND_SEC_ADDITIONAL"] = "1";
                    dis = dis + distance;
                }
            }
        }

        /// <summary>
        /// Positions the top layer, then the bottom layer. Both need covers, width, height and mesh
        /// set beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFlexuralPosition()
        {
            setFlexuralTopPosition();
            setFlexuralBottomPosition();
        }

        /// <summary>
        /// Flattens every bar list in Flexural into one Entities collection of bar sections. Only
        /// Section is added, so positions must be set on Section.Center before conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Entities flexuretoEntity()
        {
            Entities entities = new Entities();
            foreach (var fList in Flexural)
            {
                foreach (var f in fList)
                {
                    entities.Add(f.Section);
                }
            }
            return entities;
        }


        /// <summary>
        /// Tests the top layer only. If Main[0] has zero area, it returns true at once. Otherwise
        /// it subtracts the provided area from FlexuralReinforcment and returns true only when
        /// something strictly positive remains.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Amchecker()
        {
            bool check;
            // A zero area for the first main bar skips the comparison entirely.
            if (flexuraltop.Main[0].Area == 0)
            { check = true; }
            else
            {
                 // Every main bar is counted at Main[0]'s area, and every added bar at Added[0]'s
                 // area. For example, FlexuralReinforcment 10 with two mains of 3.14 leaves 3.72
                 // and gives true; adding two bars of area 2 leaves -0.28 and gives false. A
                 // remainder of exactly 0 also gives false.
                 if (flexuraltop.Added.Count == 0) 
                  { if( FlexuralReinforcment-flexuraltop.Main.Count*flexuraltop.Main[0].Area>0)
                    { check = true; }
                  else
                     check = false;
                  }
                 else
                    if (FlexuralReinforcment-flexuraltop.Main.Count*flexuraltop.Main[0].Area-flexuraltop.Added.Count * flexuraltop.Added[0].Area > 0)
                         { check = true; }
                     else
                         check = false;

            }


            // check is assigned on every branch above, so it is always set here.
            return check;
        }
        

        /// <summary>
        /// Circle area from a diameter, pi * d^2 / 4; diameter 16 gives about 201.06, in squared
        /// units of the input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double rebarArea(double Diameter)
        {
         return Math.PI*Math.Pow(Diameter,2)/ 4;
        }
        
        /// <summary>
        /// Finds how many added bars fit across the width while keeping each clear gap at least
        /// 0.05. The main bar diameter and both side covers are taken out first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int teddadAdditional(double addedDiameter, double mainDiameter)
        { int number = 1;
            // For example, width 0.3, main diameter 0.016 and covers of 0.03 each leave netto =
            // 0.224.
            double netto = width - mainDiameter - covers.Left - covers.Right;
         // For cnt bars there are cnt + 1 gaps. With netto 0.224 and added diameter 0.012: cnt 1
         // gives 0.106, cnt 2 gives 0.0667, and cnt 3 gives 0.047, below 0.05, so the result is 2.
         for (int cnt = 1; cnt < 20; cnt++)
             {  double Diff = (netto - cnt * addedDiameter) / (cnt + 1);
                 // The first count whose gap falls below 0.05 is too many, so one less is kept; a
                 // failure at cnt 1 yields 0.
                 if( Diff<0.05)
                 {number = cnt - 1;
                    break;
                 }
             }
         // If no count from 1 to 19 drops the gap below 0.05, the loop never breaks and the
         // starting value 1 is returned.
         return number;
        }
    }
}
