/*
 * Carries a diagram's pairs of X and Y values, any of which may be null, plus DX and DY offsets
 * that start at zero.
 */
using System;
using System.Collections.Generic;

namespace NorreLia.UserInterface.myDiagram
{
    public class DiagramEventArgs : EventArgs
    {

        private List<double?> _x;
        private List<double?> _y;

        public double DX = 0;
        public double DY = 0;

        public List<double?> X
        {
            get { return _x; }
        }

        public List<double?> Y
        {
            get { return _y; }
        }

        /// <summary>
        /// Adding to both lists together keeps X[i] and Y[i] as one pair.
        /// </summary>
        public void AddXY(double? x, double? y)
        {
            _x.Add(x);
            _y.Add(y);
        }

        public DiagramEventArgs()
        {
            _x = new List<double?>();
            _y = new List<double?>();
        }
    }
}
