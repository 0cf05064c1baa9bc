/*
 * Models axis-aligned rectangles whose Position is the top-left corner, with Y decreasing
 * downward, so a rectangle spans X to X+Width and Y-Height to Y. A Sheet derives its usable
 * SheetArea from its margins, and a SheetArea checks that an Element lies fully inside it with its
 * edges counted as inside. Elements test each other for collision with strictly interior point
 * tests plus edge-alignment cases. Every coordinate comparison rounds both sides to two decimals
 * first, so values that differ only past the hundredths compare as equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorreLia.Miscellaneous
{
    /// <summary>
    /// The default Contains returns false, so Conflict only finds hits in subclasses that override
    /// it.
    /// </summary>
    public abstract class RectangleBase
    {
        public NorreLia.Geometric.Point Position { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }

        /// <summary>
        /// The corners are rebuilt on each read, clockwise from top-left: index 1 is top-right and
        /// index 3 is bottom-left, which Overlap and Over rely on. Example: Position (0,10), Width
        /// 4, Height 2 gives (0,10), (4,10), (4,8), (0,8).
        /// </summary>
        public NorreLia.Geometric.Point[] Points 
        {
            get 
            {
                List<NorreLia.Geometric.Point> lst = new List<Geometric.Point>();
                lst.Add(Position);
                lst.Add(new Geometric.Point(Position.X + Width, Position.Y));
                lst.Add(new Geometric.Point(Position.X + Width, Position.Y - Height));
                lst.Add(new Geometric.Point(Position.X, Position.Y - Height));
                return lst.ToArray();           
            }
        
        }

        public virtual bool Contains(NorreLia.Geometric.Point p)
        {
            return false;
        }
        /// <summary>
        /// Returns true as soon as any corner of e passes this shape's Contains. Only e's corners
        /// are tested, so a shape that crosses this one without a corner inside it is missed; Over
        /// therefore calls this both ways and adds further checks.
        /// </summary>
        public bool Conflict(Element e)
        {
            bool r = false;
            foreach (var p in e.Points)
            {
                if (this.Contains(p))
                {
                    r = true;
                    break;
                }
            }
            return r;
        }
    }

    public class Line
    {
        public Line(NorreLia.Geometric.Point StartPoint, NorreLia.Geometric.Point EndPoint)
        {
            this.StartPoint = StartPoint;
            this.EndPoint = EndPoint;
        }
        public NorreLia.Geometric.Point StartPoint { get;  set; }
        public NorreLia.Geometric.Point EndPoint { get;  set; }
    }
    /// <summary>
    /// a 2D area that contains of Elements
    /// </summary>
    public class SheetArea : RectangleBase
    {
        public SheetArea()
        { }

        /// <summary>
        /// All four corners must pass, and the edges count as inside, so an element touching the
        /// area border is still contained.
        /// </summary>
        public bool Contains(Element element)
        {
            bool r = true;
            foreach (var p in element.Points)
            {
                if (this.Contains(p) == false)
                {
                    r = false;
                    break;
                }
            }
            return r;
        }

        public override bool Contains(NorreLia.Geometric.Point point)
        {
            bool r = false;
            bool b1,b2;
            // Example: an area at (0,10) with Width 5 and Height 5 accepts the point (5,5),
            // because both bounds are inclusive.
            b1 = Math.Round(point.X, 2) >= Math.Round(Position.X, 2) && Math.Round(point.X, 2) <= Math.Round(Width + Position.X, 2);
            b2 = Math.Round(point.Y, 2) >= Math.Round(Position.Y - Height, 2) && Math.Round(point.Y, 2) <= Math.Round(Position.Y, 2);
            if (b1 && b2)
            {
                r = true;
            }
            return r;
        }
        public override string ToString()
        {
            return "Sheet:(" + Position.X.ToString() + "," + Position.Y.ToString() + ")";
        }
    }

    /// <summary>
    /// a 2D area in engineering layout
    /// </summary>
    public class Sheet : RectangleBase
    {
        private SheetMargin _Margin;
        public Sheet()
        {
            _Margin = new SheetMargin();
        }

        public SheetMargin Margin 
        {
            get 
            {
                return _Margin;
            }
        }
        /// <summary>
        /// get area of the sheet
        /// </summary>
        public  SheetArea GetArea()
        {
            SheetArea a = new SheetArea();
            // Example: a sheet at (0,100), 200 by 100, with Left 10, Right 10, Top 5, Bottom 5 and
            // BoxMargin 2 gives an area at (10,95) that is 182 wide and 92 high.
            a.Position = new Geometric.Point(Position.X + Margin.Left, Position.Y - Margin.Top);
            a.Width = Width - Margin.Left - Margin.Right + Margin.BoxMargin;
            a.Height = Height - Margin.Top - Margin.Bottom + Margin.BoxMargin;
            return a;
        }
    }

    /// <summary>
    /// a 2D Element on the sheet
    /// </summary>
    public class Element : RectangleBase
    {
        public Element()
        { }

        public int ID { get; set; }
        public override bool Contains(NorreLia.Geometric.Point  point)
        {
            bool r = false;
            bool b1, b2;
            // The comparisons are strict, so the border is excluded and elements that only share
            // an edge or corner do not Conflict.
            b1 = Math.Round(point.X, 2) > Math.Round(Position.X, 2) && Math.Round(point.X, 2) < Math.Round(Width + Position.X, 2);
            b2 = Math.Round(point.Y, 2) > Math.Round(Position.Y - Height, 2) && Math.Round(point.Y, 2) < Math.Round(Position.Y, 2);
            if (b1 && b2)
            {
                r = true;
            }
            return r;
        }
        /// <summary>
        /// Only this element's top and left edges are checked against the other element's top-left
        /// corner. Example: this at (0,10) with Width 4; another at (2,10) matches horizontally,
        /// and another at (4,10) does not, because the right end is exclusive.
        /// </summary>
        public bool Overlap(Element element)
        {
            // real overlay will occur if there are common point between two elements runway
            var p1 = Position;
            // p2 is the top-right corner and p3 the bottom-left corner.
            var p2 = Points[1];
            var p3 = Points[3];
            var p5 = element.Position;
            // horizontal overlay
            bool r1 = Math.Round(p1.Y, 2) == Math.Round(p5.Y, 2) &&
                      Math.Round(p5.X, 2) >= Math.Round(p1.X, 2) &&
                      Math.Round(p5.X, 2) < Math.Round(p2.X, 2);
            // vertical overlay
            bool r2 = Math.Round(p1.X, 2) == Math.Round(p5.X, 2) &&
                      Math.Round(p5.Y, 2) <= Math.Round(p1.Y, 2) &&
                      Math.Round(p5.Y, 2) > Math.Round(p3.Y, 2);
            return r1 || r2;
        }

        /// <summary>
        /// Each later test runs only while no earlier one has matched: corner conflicts in both
        /// directions, then edge overlaps in both directions, then the geometric cases below.
        /// </summary>
        public bool Over(Element element)
        {
            bool r = false;
            if (Conflict(element)||
                element.Conflict(this))
                r = true;
            if(r==false)
                if (Overlap(element) ||
                    element.Overlap(this))
                    r = true;
            // px2 and px4 are right edges, py2 and py4 are bottom edges.
            double px1 = Math.Round(Position.X, 2);
            double py1 = Math.Round(Position.Y, 2);
            double px2 = Math.Round(this.Points[1].X, 2);
            double py2 = Math.Round(this.Points[3].Y, 2);
            double px3 = Math.Round(element.Position.X, 2);
            double py3 = Math.Round(element.Position.Y, 2);
            double px4 = Math.Round(element.Points[1].X, 2);
            double py4 = Math.Round(element.Points[3].Y, 2);


            if (r == false)
            {
                // One spans the other horizontally, while the other reaches above and below it.
                if ((px1 < px3 && px2 > px4 && py1 < py3 && py2 > py4) ||
                    (px3 < px1 && px4 > px2 && py3 < py1 && py4 > py2))
                    r = true;
            }
            if (r == false)
            {
                // Matches when both share a left edge and this element's top lies strictly between
                // the other's top and bottom.
                if (px1 == px3 && py1 < py3 && py1 > py4)
                    r = true;
            }

            return  r;
        }
        public int AlignGroup { get; set; }
        public int Row { get; set; }
        public override string ToString()
        {
            return "Element " + this.ID.ToString() +" (" + this.AlignGroup.ToString() + "):(" + Position.X.ToString() + "," + Position.Y.ToString() + ")";
        }
    }
}
