/*
 * Builds 2D outlines for a joist block: Section draws its cross-section and, for the "Concrete"
 * type, its inner cells, while ViewSide draws a side elevation. Section puts the outer outline
 * into blockCurves, then insets it by Hr/30 and passes the inset copy to blockCells. The
 * blockCells helpers must run in their fixed order, because each leaves state for the next:
 * towLines sets middPoint and two divider lines, mirror completes middLines, sectionMirrirLine
 * sets sectionMirror, and cell1 and cell2 read all of these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLia.Application;

namespace NorreLia.Joist
{
    class JoistBlock
    {
        /// <summary>
        /// Only the exact string "Concrete" adds the inner cells; any other value, null included,
        /// leaves only the outer outline.
        /// </summary>
        public string Type;
        public double Hr;
        public double BodyJoistHeight;
        public double BlockWidth;
        public double Bw;
        public double Length;
        /// <summary>
        /// Sets the outline's width: the bottom edge runs from Bw/2 + chamfer to Sr - Bw/2 -
        /// chamfer, so the shape is symmetric about x = Sr/2.
        /// </summary>
        public double Sr;
        public double Cover;
        /// <summary>
        /// Inset distance Hr/30, assigned in Section before blockCells runs; towLines reuses it to
        /// space its two divider lines.
        /// </summary>
        private double offset;
        private Point basePoint;
        private List<Curve> blockCurves;
        /// <summary>
        /// Set by mirror: [0] the first divider, [1] its offset copy, [2] and [3] their mirror
        /// images about middPoint.
        /// </summary>
        private Curve[] middLines;
        private Line sectionMirror;
        private List<Curve> midds;
        private Point middPoint;

        public JoistBlock()
        {
            basePoint = new Point(0, 0);
            blockCurves = new List<Curve>();
            midds = new List<Curve>();
        }

        /// <summary>
        /// Walks the outline anticlockwise: the bottom edge, up the right wall, out along a ledge,
        /// up to a bevel, then across the top, and mirrors the right-hand pieces to form the left
        /// side. Example with Bw=10, Sr=50, Hr=25, BodyJoistHeight=5 and Cover=2: chamfer 0.4,
        /// bottom edge from x 5.4 to 44.6, wall up to y 5.4, ledge out to x 47, bevel starting at y
        /// 20 and ending at (42, 25), top edge back to x 8.
        /// </summary>
        public Entities Section()
        {
            // ایجاد رئوس مقطع
            List<Curve> liCurve = new List<Curve>();
            var poly1 = new Polyline();
            double chamfer = Bw / 25;

            double x1 = Bw / 2 + chamfer;
            double y1 = 0;
            Point startPoint1 = new Point(x1, y1);

            // Gives Sr - Bw/2 - chamfer, because the start already holds Bw/2 + chamfer.
            x1 = x1 + Sr - Bw - (2 * chamfer);
            Point endPoint1 = new Point(x1, y1);
            Line tableLine = new Line(startPoint1, endPoint1);
            liCurve.Add(tableLine);

            x1 = tableLine.MidPoint.X;
            Point mirrorStartPoint = new Point(x1, y1);
            Point mirrorEndPoint = new Point(x1, y1 + 1);
            Line mirrorLine = new Line(mirrorStartPoint, mirrorEndPoint);


            x1 = endPoint1.X;
            y1 = BodyJoistHeight + chamfer;
            startPoint1 = new Point(x1, y1);
            Line bodyLine1 = new Line(endPoint1, startPoint1);
            liCurve.Add(bodyLine1);

            // The ledge steps outward by chamfer + Cover, so the upper part reaches Cover beyond
            // Bw/2 on each side.
            x1 = startPoint1.X + chamfer + Cover;
            y1 = startPoint1.Y;
            endPoint1 = new Point(x1, y1);
            Line line5 = new Line(startPoint1, endPoint1);
            liCurve.Add(line5);

            double bevel = Hr / 5;

            y1 = Hr - bevel;
            startPoint1 = new Point(x1, y1);
            Line bodyLine2 = new Line(endPoint1, startPoint1);
            liCurve.Add(bodyLine2);

            y1 = Hr;
            x1 = x1 - bevel;
            endPoint1 = new Point(x1, y1);
            Line line6 = new Line(startPoint1, endPoint1);
            liCurve.Add(line6);

            // This end, Bw/2 - Cover + bevel, is the mirror image of line6's end, so the top edge
            // meets the mirrored bevel.
            x1 = tableLine.StartPoint.X - chamfer - Cover + bevel;
            startPoint1 = new Point(x1, y1);
            Line line7 = new Line(endPoint1, startPoint1);
            liCurve.Add(line7);

            // Each mirrored copy is reversed so that it starts where the previous segment ends. No
            // mirrored bodyLine1 is added; setting Closed supplies the left wall back to the
            // bottom edge.
            var inverseLine1 = line6.Copy();
            inverseLine1.Mirror(mirrorLine);
            inverseLine1.Inverse();
            liCurve.Add(inverseLine1);

            var inverseLine2 = bodyLine2.Copy();
            inverseLine2.Mirror(mirrorLine);
            inverseLine2.Inverse();
            liCurve.Add(inverseLine2);

            var inverseLine3 = line5.Copy();
            inverseLine3.Mirror(mirrorLine);
            inverseLine3.Inverse();
            liCurve.Add(inverseLine3);

            Curve[] curve = liCurve.ToArray();
            poly1 = Polyline.From(curve);
            poly1.Closed = true;
            poly1.Color = Color.Yellow;
            blockCurves.Add(poly1);

            offset = Hr / 30;
            // Only the inset copy feeds the cells; blockCurves keeps the outer outline.
            poly1 = poly1.Offset(-offset);
            blockCells(poly1);
            curve = blockCurves.ToArray();
            mirrorLine.Dispose();
            return blockCurves.ToEntities();
        }

        private void blockCells(Polyline poly1)
        {
            if (Type == "Concrete")
            {
                towLines(poly1);
                mirror();
                sectionMirrirLine();
                cell1(poly1);
                cell2();
            }
        }

        /// <summary>
        /// Builds a four-point outline between middLines[0] and middLines[2], which lie Sr/8 on
        /// either side of middPoint, so the outline is Sr/4 wide.
        /// </summary>
        private void cell2()
        {
            //رئوس پلی ایجاد شود
            var pt1 = middLines[0].StartPoint;
            var pt2 = middLines[2].StartPoint;
            var pt3 = middLines[2].EndPoint;
            var pt4 = middLines[0].EndPoint;
            List<Point> liPoints = new List<Point>();
            liPoints.Add(pt1);
            liPoints.Add(pt2);
            liPoints.Add(pt3);
            liPoints.Add(pt4);
            Point[] points = liPoints.ToArray(); // این تبدیل به آرایه ضروری است

            var poly = new Polyline(points);
            blockCurves.Add(poly);
        }

        /// <summary>
        /// A vertical axis at x = Sr/2, the same axis Section mirrors about; cell1 uses it to copy
        /// its cell to the other side.
        /// </summary>
        void sectionMirrirLine()
        {
            double x1 = Sr / 2;
            var ptMirror1 = new Point(x1, 0);
            var ptMirror2 = new Point(x1, 1);
            sectionMirror = new Line(ptMirror1, ptMirror2);
        }

        /// <summary>
        /// Takes vertices 1 to 5 of the inset outline and closes them against middLines[3], giving
        /// one side cell, then adds its mirror image as the opposite cell.
        /// </summary>
        private void cell1(Polyline poly1)
        {
            //رئوس پلی ایجاد شود
            List<Point> liPoints = new List<Point>();
            var vertices = poly1.Vertices.ToArray();
            liPoints.Add(vertices[1]);
            liPoints.Add(vertices[2]);
            liPoints.Add(vertices[3]);
            liPoints.Add(vertices[4]);
            liPoints.Add(vertices[5]);
            var mid1 = middLines[3];
            // End before start, so the path returns from the last outline vertex back toward the
            // first.
            liPoints.Add(mid1.EndPoint);
            liPoints.Add(mid1.StartPoint);
            Polyline poly = new Polyline(liPoints.ToArray());
            blockCurves.Add(poly);
            poly = poly.Copy();
            poly.Mirror(sectionMirror);
            blockCurves.Add(poly);
        }

        /// <summary>
        /// Reflects each line in midds about the vertical through middPoint and appends the copies,
        /// turning two lines into four. midds and middPoint must already be filled by towLines.
        /// </summary>
        private void mirror()
        {
            double x1 = middPoint.X;
            List<Curve> liLine = new List<Curve>();
            double y1 = 1;
            Point middPoint1 = new Point(x1, y1);
            Line middMirror = new Line(middPoint, middPoint1);
            foreach (var line in midds)
            {
                Curve mirrorLine1 = line.Copy();
                mirrorLine1.Mirror(middMirror);
                liLine.Add(mirrorLine1);
            }
            midds.AddRange(liLine);
            middLines = midds.ToArray();
        }

        /// <summary>
        /// middPoint is the midpoint of the inset outline's first segment. The first divider is
        /// vertical at middPoint.X - Sr/8 and runs from middPoint's height to the height of vertex
        /// 5. For Sr=50 that is 6.25 left of middPoint. A second divider is offset from it by the
        /// inset distance.
        /// </summary>
        private void towLines(Polyline poly1)
        {
            //وسط دهانه
            var line1 = poly1.Segments.First();
            middPoint = line1.MidPoint;
            double x1 = Sr / 8;
            var vertices = poly1.Vertices.ToArray();
            var btm = vertices[5];
            double y1 = middPoint.Y;
            double y2 = btm.Y;
            double x2 = middPoint.X - x1;
            double x3 = middPoint.X + x1;
            //create tow line 
            var pt1 = new Point(x2, y1);
            var pt2 = new Point(x2, y2);
            var middLine1 = new Line(pt1, pt2);
            midds.Add(middLine1);
            middLine1 = middLine1.Offset(-offset);
            midds.Add(middLine1);
        }

        /// <summary>
        /// Draws three sides of the elevation: up from (BlockWidth, BodyJoistHeight) to height Hr,
        /// across to x = Length, and back down. The fourth side at BodyJoistHeight is not added as
        /// a separate line.
        /// </summary>
        public Entities ViewSide()
        {
            Entities entities = new Entities();
            List<Curve> curveLi = new List<Curve>();
            var x1 = BlockWidth;
            var y1 = BodyJoistHeight;
            var pt1 = new Point(x1, y1);
            y1 = Hr;
            var pt2 = new Point(x1, y1);
            Line line = new Line(pt1, pt2);
            curveLi.Add(line);
            x1 = Length;
            pt1 = new Point(x1, y1);
            line = new Line(pt2, pt1);
            curveLi.Add(line);
            y1 = BodyJoistHeight;
            pt2 = new Point(x1, y1);
            line = new Line(pt1, pt2);
            curveLi.Add(line);

            Curve[] curves = curveLi.ToArray();
            var poly = Polyline.From(curves);
            entities.Add(poly);
            return entities;
        }
    }

}
