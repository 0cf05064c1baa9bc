/*
 * Models one reinforcing bar: its diameter, steel grade and optional axis line. It derives the
 * bar's area, weight per length and total weight from these, and computes anchorage and extension
 * lengths. Generate builds one bar per diameter for a given steel, and Clone copies a bar field by
 * field.
 */
using NorreLia.Application;
using NorreLia.Civil;
using System;
using System.Collections.Generic;

namespace NorreLia.Joist
{
    public class Rebar
    {
        public Line Line;

        /// <summary>
        /// Çelik türü
        /// </summary>
        public Steel Steel;

        /// <summary>
        /// Çap
        /// </summary>
        public double Diameter;

        /// <summary>
        /// Merkez
        /// </summary>
        public Point Center;

        /// <summary>
        /// Etabsteki pozisyon
        /// </summary>
        public int? Pos;

        public Rebar() { }

        /// <summary>
        /// Yarıçap
        /// </summary>
        public double Radius
        {
            get
            {
                return Diameter / 2;
            }
        }        

        /// <summary>
        /// Alan
        /// </summary>
        public double Area
        {
            get
            {
                return Math.PI * Math.Pow(Radius, 2);
            }
        }

        /// <summary>
        /// Needs Line to be set. Weight depends on this value as well.
        /// </summary>
        public double Length
        {
            get
            {
                return Line.Length;
            }
        }

        /// <summary>
        /// Donatıya Lindigi 1m donatı ağırlığı
        /// </summary>
        public double WeightUnit
        {
            get
            {
                return Math.PI / 4f * Steel.Density * Math.Pow(Diameter, 2) / 100f;
            }
        }

        /// <summary>
        /// Donatı ağırlığı
        /// </summary>
        public double Weight
        {
            get
            {
                return WeightUnit * Length;
            }
        }

        /// <summary>
        /// Metre - Plaitine uyarlı birim TS500
        /// </summary>
        public double AnchorageLength(Concrete body, double cover)
        {
            var f_c28 = body.F_c;
            var f_yk = Steel.Fy;
            var c = cover;

            // The coefficients switch at a diameter of 0.018, in the same units as Diameter.
            var alpha_a = Diameter <= 0.018 ? 6.6 : 5.3;
            var alpha_b = Diameter <= 0.018 ? 0.8 : 1;

            var d = Math.Sqrt(f_c28) / 100;
            var d_b = Math.Min(26.5, d);

            var l_o = Math.Max((Diameter * f_yk / 100) / (alpha_a * d_b), 30);
            var l_b = Math.Max((alpha_b * Diameter * f_yk / 100) / (3.5 * d_b * Math.Min(c / Diameter, 2.5)), 30);
            // Each candidate is held at no less than 30 before dividing by 100, so the result is
            // never below 0.3.
            var l_bk = Math.Min(l_o, l_b) / 100;

            return l_bk;
        }

        /// <summary>
        /// Gives at least 12 diameters. For Diameter 0.02 and d 0.2 that is max(0.24, 0.2) = 0.24.
        /// </summary>
        public double ExtendedLength(double d)
        {
            return Math.Max(12 * Diameter, d);
        }

        public static List<Rebar> Generate(Steel steel, double[] diameters)
        {
            var result = new List<Rebar>();

            foreach (var di in diameters)
            {
                var r = new Rebar();
                // All generated bars refer to the same Steel instance.
                r.Steel = steel;
                r.Diameter = di;

                result.Add(r);
            }

            return result;
        }

        public Rebar Clone()
        {
            // Makes a shallow copy, so reference-type fields such as Line are shared with the
            // original.
            return this.MemberwiseClone() as Rebar;
        }

    }
}
