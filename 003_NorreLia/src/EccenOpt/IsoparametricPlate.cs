using System;
using System.Collections.Generic;
using System.Linq;

namespace EccenOpt
{
    public class IsoparametricPlate
    {
        /// <summary>
        /// Row i of CN and column i of DL both refer to nodes[i], and DL fills its columns in
        /// NodeType order, so the array is read as corners I, II, III, IV in that order.
        /// </summary>
        Node[] nodes;
        public IsoparametricPlate(Node[] Nodes)
        {
            nodes = Nodes;
        }
        public double[] Xes
        {
            get
            {
                List<double> value = new List<double>();
                for (int i = 0; i < nodes.Length; i++)
                {
                    value.Add(nodes[i].Get_X());
                }
                return value.ToArray();
            }
        }
        public double[] Yes
        {
            get
            {
                List<double> value = new List<double>();
                for (int i = 0; i < nodes.Length; i++)
                {
                    value.Add(nodes[i].Get_Y());

                }
                return value.ToArray();
            }
        }

        public double fi1(double kisi, double eta, NodeType nt)
        {
            int a;
            int b;
            if (nt == NodeType.I)
            {
                a = -1;
                b = -1;

            }
            else if (nt == NodeType.II)
            {
                a = 1;
                b = -1;
            }
            else if (nt == NodeType.III)
            {
                a = 1;
                b = 1;
            }
            else
            {
                a = -1;
                b = 1;
            }
            double val = 0.125 * (1 + (a * kisi)) * (1 + (b * eta)) * ((2 + (a * kisi) + (b * eta)) - Math.Pow(kisi, 2) - Math.Pow(eta, 2));
            return val;
        }

        /// <summary>
        /// This is a central difference. With the tol of 0.0001 that DL passes, the result is
        /// (f(k+0.0001) - f(k-0.0001)) / 0.0002, with eta and the corner held fixed.
        /// </summary>
        public double rond_fi_kisi(Fi f, double k, double e, NodeType nt, double tol)
        {
            return (f(k + tol, e,nt) - f(k - tol, e,nt)) / (2 * tol);
        }
        public double rond_fi_eta(Fi f, double k, double e, NodeType nt, double tol)
        {
            return (f(k, e + tol,nt) -f(k, e - tol, nt)) / (2 * tol);
        }
        public Matrix CN
        {
            get
            {
                Matrix value = new Matrix(nodes.Length, 2);
                for (int i = 0; i < nodes.Length; i++)
                {
                    value.SetArray(i, 0, nodes[i].Get_X());
                    value.SetArray(i, 1, nodes[i].Get_Y());
                }
                return value;
            }
        }

        /// <summary>
        /// Returns a 2×n matrix: row 0 holds the kisi derivatives and row 1 the eta derivatives,
        /// one column per corner. Only columns 0 to 3 are written, so it needs at least four nodes,
        /// and any further columns stay zero.
        /// </summary>
        public Matrix DL(double kisi, double eta)
        {
            Matrix value = new Matrix(2,nodes.Length);
            value.SetArray(0, 0, rond_fi_kisi(new Fi(fi1), kisi, eta,NodeType.I, 0.0001));
            value.SetArray(1, 0, rond_fi_eta(new Fi(fi1), kisi, eta,NodeType.I, 0.0001));
            value.SetArray(0, 1, rond_fi_kisi(new Fi(fi1), kisi, eta, NodeType.II, 0.0001));
            value.SetArray(1, 1, rond_fi_eta(new Fi(fi1), kisi, eta,NodeType.II, 0.0001));
            value.SetArray(0, 2, rond_fi_kisi(new Fi(fi1), kisi, eta, NodeType.III, 0.0001));
            value.SetArray(1, 2, rond_fi_eta(new Fi(fi1), kisi, eta, NodeType.III,0.0001));
            value.SetArray(0, 3, rond_fi_kisi(new Fi(fi1), kisi, eta, NodeType.IV, 0.0001));
            value.SetArray(1, 3, rond_fi_eta(new Fi(fi1), kisi, eta, NodeType.IV,0.0001));
            return value;
        }
        /// <summary>
        /// A (2×n) matrix times an (n×2) matrix gives a 2×2 result, so its Determine takes the
        /// explicit 2×2 branch.
        /// </summary>
        public Matrix Jacobian(double kisi, double eta)
        {
            
            return DL(kisi, eta).Multiply(CN);
        }

        /// <summary>
        /// Sums f times det J at the four points (±0.577, ±0.577), each weighted 1, and scales the
        /// sum by k. The determinants depend only on the nodes, not on nt.
        /// </summary>
        double Stifness(Fi f, double k, NodeType nt)
        {
            double g = 0.577;
            double d1 = Jacobian(-g, -g).Determine();
            double d2 = Jacobian(g, -g).Determine();
            double d3 = Jacobian(g, g).Determine();
            double d4 = Jacobian(-g, g).Determine();
            double value = f(-g,-g,nt) * d1 + f(g, -g,nt) * d2 + f(g, g,nt) * d3 + f(-g, g,nt) * d4;
            return value * k;
        }

        public double [] NodalStifness(double sugradeModulus)
        {
            double a = Stifness(new Fi(fi1), sugradeModulus, NodeType.I);
            double b = Stifness(new Fi(fi1), sugradeModulus, NodeType.II);
            double c = Stifness(new Fi(fi1), sugradeModulus, NodeType.III);
            double d = Stifness(new Fi(fi1), sugradeModulus, NodeType.IV);
            double[] ss = new double[4];
            ss[0] = a;
            ss[1] = b;
            ss[2] = c;
            ss[3] = d;
            return ss;
        }
    }
}
