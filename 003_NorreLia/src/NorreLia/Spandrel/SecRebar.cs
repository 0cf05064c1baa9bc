/*
 * Models a bar of circular cross-section and gathers the static helpers that create, measure and
 * compare such bars. The Generator overloads create bars in bulk and pair each diameter with a
 * Donut cross-section. As and GetAs then sum those bars into a total area. Lengths come from the
 * Line or Polyline a caller has attached, so Volume, Length and PolyLength need that geometry set
 * first. Equality uses polyline length when both bars have one and the center point otherwise, and
 * RebarlistComp builds on that operator. SecSide simply holds a left and a right value.
 */
using System;
using System.Collections.Generic;
using NorreLia.Application;


namespace NorreLia.Spandrel
{
    public class SecRebar : Entities
    {
        private double radius;
        private double diameter;
        private double length;
        private string type;
        private int density;

        private Line line;
        private Donut section;
        /// <summary>
        /// center is the point the equality operator compares when either bar lacks a polyline.
        /// </summary>
        public Point center;
        public Point Start;
        public Point End;

        private Polyline polyline;
        private Polyline[] stirrup;

        private double reallength;

        /// <summary>
        /// Read as half of diameter, so 0.016 gives 0.008; CreateStirrup uses it to offset the
        /// rectangle corners.
        /// </summary>
        public double Radius
        {
            get { return diameter / 2; }
            set { radius = value; }
        }

        public double Diameter
        {
            get { return diameter; }
            set { this.diameter = value; }
        }

        /// <summary>
        /// Circular area πd²/4; a diameter of 0.02 gives about 3.1416e-4.
        /// </summary>
        public double Area
        {
            get
            {
                return Math.Pow(diameter, 2) * Math.PI/4;
            }
        }

        public double Pyramid
        {
            get
            {
                return diameter * 2 * Math.PI;
            }
        }

        /// <summary>
        /// Multiplies Area by the attached Line's length, so Line must be set or reading this
        /// throws.
        /// </summary>
        public double Volume
        {
            get
            {
                return Area * Length(this);
            }
        }

        public Donut Section
        {
            get
            {
                return this.section;
            }
            set { this.section = value; }
        }

        public Line Line
        {
            get
            {
                return line;
            }

            set
            {
                line = value;
            }
        }

        public Polyline Polyline
        {
            get
            {
                return polyline;
            }

            set
            {
                polyline = value;
            }
        }

        public Polyline[] Stirrup
        {
            get
            {
                return stirrup;
            }

            set
            {
                stirrup = value;
            }
        }

        public double RealLength
        {
            get
            {
                return reallength;
            }

            set
            {
                reallength = value;
            }
        }

        /// <summary>
        /// Scales the diameter by 1000, divides fy·d by four times 0.65·√fc, floors the result at
        /// 300 and scales back. For 0.016, fc 25 and fy 400: 400·16/(4·3.25) ≈ 492.3 is above 300,
        /// so 0.4923 is returned. A bar whose quotient falls below 300 gets 0.3.
        /// </summary>
        public static double Bond(double Diameter, int fc, int fy)
        {
            double _diameter = Diameter * 1000;
            double _psi = 0.65 * Math.Sqrt(fc);
            double _vertical = fy * _diameter / (4 * _psi);
            double _lowerbound = Math.Max(_vertical, 300);
            return _lowerbound / 1000;
        }

        /// <summary>
        /// Same as Bond without the 0.65 factor, so it yields a smaller value. For 0.016, 25 and
        /// 400: 400·16/20 = 320, returned as 0.32.
        /// </summary>
        public static double HookBond(double Diameter, int fc, int fy)
        {
            double _diameter = Diameter * 1000;
            double _vertical = fy * _diameter / (4 * Math.Sqrt(fc));
            double _lowerbound = Math.Max(_vertical, 300);
            return _lowerbound / 1000;
        }

        /// <summary>
        /// Reads A.Line.Length; a null A or Line throws NullReferenceException.
        /// </summary>
        public static double Length(SecRebar A)
        {
            return A.Line.Length;
        }

        /// <summary>
        /// Same rule for the Polyline, which operator == relies on when both operands have one.
        /// </summary>
        public static double PolyLength(SecRebar A)
        {
            return A.Polyline.Length;
        }

        /// <summary>
        /// Makes one bar per listed diameter, in order, with the donut width equal to the section
        /// radius. It writes the diameter field directly, which has the same effect as the Diameter
        /// setter.
        /// </summary>
        public static List<SecRebar> Generator(double[] Diameters)
        {
            List<SecRebar> Reinforce = new List<SecRebar>();

            foreach (double d in Diameters)
            {
                SecRebar ReinforceItem = new SecRebar();

                ReinforceItem.diameter = d;
                ReinforceItem.Section = new Donut(d);
                ReinforceItem.Section.Width = ReinforceItem.Section.Radius;

                Reinforce.Add(ReinforceItem);
            }

            return Reinforce;
        }


        /// <summary>
        /// Makes n identical bars whose donut width is half the section radius; an n of zero or
        /// less yields an empty list.
        /// </summary>
        public static List<SecRebar> Generator(int n, double Diameter)
        {
            List<SecRebar> Reinforce = new List<SecRebar>();

            for (int i = 0; i < n; i++)
            {
                SecRebar ReinforceItem;
                ReinforceItem = new SecRebar();

                ReinforceItem.Diameter = Diameter;
                ReinforceItem.Section = new Donut(Diameter);
                ReinforceItem.Section.Width = ReinforceItem.Section.Radius / 2;

                Reinforce.Add(ReinforceItem);
            }

            return Reinforce;
        }

        /// <summary>
        /// The bar count is ceil(Domain/Step)+1, so Domain 1.0 and Step 0.3 give ceil(3.33)+1 = 5
        /// bars. These bars keep the Donut's default width. A Step of zero makes the quotient
        /// infinite or NaN, and Convert.ToInt32 then throws OverflowException.
        /// </summary>
        public static List<SecRebar> Generator(double Domain, double Step, double Diameter)
        {
            int n = Convert.ToInt32(Math.Ceiling(Domain / Step) + 1);
            List<SecRebar> Reinforce = new List<SecRebar>();

            for (int i = 0; i < n; i++)
            {
                SecRebar ReinforceItem = new SecRebar();

                ReinforceItem.Diameter = Diameter;
                ReinforceItem.Section = new Donut(Diameter);

                Reinforce.Add(ReinforceItem);
            }

            return Reinforce;
        }

        /// <summary>
        /// The count reduces to ceil(Domain/Step), one fewer than Generator gives for the same
        /// span: Domain 1.0 and Step 0.3 give 4 bars. The donut width is set to the section radius.
        /// </summary>
        public static List<SecRebar> HGenrator(double Domain, double Step, double Diameter)
        {
            int n = Convert.ToInt32(Math.Ceiling(Domain / Step) - 1 + 1);
            List<SecRebar> Reinforce = new List<SecRebar>();

            for (int i = 0; i < n; i++)
            {
                SecRebar ReinforceItem = new SecRebar();

                ReinforceItem.Diameter = Diameter;
                ReinforceItem.Section = new Donut(Diameter);
                ReinforceItem.section.Width = ReinforceItem.Section.Radius;

                Reinforce.Add(ReinforceItem);
            }

            return Reinforce;
        }

        /// <summary>
        /// Sums Area over the list; an empty list gives 0.
        /// </summary>
        public static double As(List<SecRebar> rebars)
        {
            double _AS = 0;

            rebars.ForEach(rebar => _AS +=rebar.Area);


            return _AS;
        }

        /// <summary>
        /// Builds temporary bars only to reuse As, so the result is the total area of the given
        /// diameters.
        /// </summary>
        public static double GetAs(double[] diameters)
        {
            List<SecRebar> Rebars = Generator(diameters);
            return As(Rebars);
        }

        /// <summary>
        /// Divides both lengths by the larger one and accepts a gap under 0.01, that is, within 1%
        /// of the longer length. For example, 100 and 99.5 give a gap of 0.005 and true, while 100
        /// and 98.9 give 0.011 and false. Two zeros give 0/0 = NaN, which fails the test, so the
        /// result is false.
        /// </summary>
        public static bool lengthComparsion(double l1, double l2)
        {
            double max = Math.Max(l1 , l2);

            double n1 = l1 / max;
            double n2 = l2 / max;
            double diff = Math.Abs(n1 - n2);
            double tolerance = 0.01;

            if (diff<tolerance)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Bars that both have a polyline match on diameter plus a length within 1%. Otherwise they
        /// match on diameter plus center. Diameters are compared exactly as doubles. A null operand
        /// equals only another null.
        /// </summary>
        public static bool operator ==(SecRebar a, SecRebar b)
        {
            bool result;

            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }

            // If only one of the two bars has a polyline, the center branch below decides.
            if (a.Polyline!=null && b.Polyline!=null)
            {
                double L1 = SecRebar.PolyLength(a);
                double L2 = SecRebar.PolyLength(b);


                bool resultlength = SecRebar.lengthComparsion(L1, L2);

                if ((a.Diameter== b.Diameter) && SecRebar.lengthComparsion(L1, L2))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                if ((a.Diameter == b.Diameter) && (a.center == b.center))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }             
            }


            return result;
        }

        /// <summary>
        /// Defined as the negation of == so the two operators always agree.
        /// </summary>
        public static bool operator !=(SecRebar a, SecRebar b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Lists with different counts are unequal. Otherwise bars are compared by index with ==,
        /// so the same bars in another order do not match. The non-short-circuit &amp; evaluates
        /// every pair, and two empty lists compare equal.
        /// </summary>
        public static bool RebarlistComp(List<SecRebar> c, List<SecRebar> d)
        {
            bool result = true;
            bool result1 = true;

            int counter1 = c.Count;
            int counter2 = d.Count;

            if (counter1 == counter2)
            {

                for (int i = 0; i < c.Count; i++)
                {
                    result1 = result1 & (c[i] == d[i]);
                }

                if (result & result1)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }


        #region Stirrup Methods
        /// <summary>
        /// Returns a bar whose Diameter is Stirrup and whose Polyline is a rectangle around Center,
        /// with Width and Heigth used as half-dimensions. Corners move outward in X and inward in Y
        /// by the main bar's radius. For example, Center (0,0), Width 0.2, Heigth 0.3 and a 0.02
        /// bar give corners at (±0.21, ±0.29). The vertices start at the low-X, low-Y corner and go
        /// to higher X first.
        /// </summary>
        public static SecRebar CreateStirrup(Point Center, double Width, double Heigth, SecRebar Rebar, double Stirrup)
        {
            SecRebar stirrup = new SecRebar();
            List<Point> Vertex = new List<Point>();
            Line[] RectBars = new Line[4];
            stirrup.Diameter = Stirrup;


            Polyline[] Stirrups = new Polyline[2];

            Point P1 = new Point(Center.X - Width - Rebar.Radius, Center.Y - Heigth + Rebar.Radius);
            Point P2 = new Point(Center.X + Width + Rebar.Radius, Center.Y - Heigth + Rebar.Radius);
            Point P3 = new Point(Center.X + Width + Rebar.Radius, Center.Y + Heigth - Rebar.Radius);
            Point P4 = new Point(Center.X - Width - Rebar.Radius, Center.Y + Heigth - Rebar.Radius);

            Vertex.Add(P1);
            Vertex.Add(P2);
            Vertex.Add(P3);
            Vertex.Add(P4);


            Polyline Rectangle = new Polyline(Vertex.ToArray(), true);

            stirrup.Polyline = Rectangle;


            return stirrup;
        }
        #endregion
    }

    /// <summary>
    /// Holds just a Left and a Right value with plain get and set accessors.
    /// </summary>
    public class SecSide
    {
        private double left;
        private double right;

        public double Left
        {
            get { return left; }
            set { left = value; }
        }

        public double Right
        {
            get { return right; }
            set { right = value; }
        }


    }
}
