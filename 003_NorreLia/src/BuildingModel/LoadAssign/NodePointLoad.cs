/*
 * Holds a load applied at a node for one load pattern as three forces and three moments. The
 * constructor fills all six components, and ConvertUnits rescales them in place, forces as force
 * and moments as length times force. ToString lists only the components that are not zero.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using UnitsNet.Units;

namespace BuildingModel.LoadAssign
{
    public class NodePointLoad : IUnitConvertible<NodePointLoad>
    {
        private ILoadPattern _loadPat;
        public ILoadPattern LoadPattern 
        {
            set { _loadPat = value; }
            get { return _loadPat; }
        }
        private double _fx;
        public double Fx 
        {
            set { _fx = value; }
            get { return _fx; }
        }
        private double _fy;
        public double Fy 
        {
            set { _fy = value; }
            get {  return _fy; }
        }
        private double _fz;
        public double Fz 
        {
            set { _fz = value; }
            get { return _fz; }
        }
        private double _mx;
        public double Mx 
        {
            set { _mx = value; }
            get { return _mx; } 
        }
        private double _my;
        public double My 
        {
            set { _my = value; }
            get { return _my; }
        }
        private double _mz;
        public double Mz 
        {
            set { _mz = value; }
            get {  return _mz; }
        }

        /// <summary>
        /// Each nonzero component adds a label, its value with two decimals and a trailing space.
        /// Fx = 1.5 and Mz = -2 give "FX = 1.50 MZ = -2.00 ", all zeros give an empty string, and
        /// the decimal separator follows the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string str = "";
            if (Fx != 0)
            {
                str += string.Format("FX = {0} ", Fx.ToString("F2"));
            }
            if (Fy != 0) 
            {
                str += string.Format("FY = {0} ", Fy.ToString("F2"));
            }
            if (Fz != 0)
            {
                str += string.Format("FZ = {0} ", Fz.ToString("F2"));
            }
            if (Mx != 0)
            {
                str += string.Format("MX = {0} ", Mx.ToString("F2"));
            }
            if (My != 0)
            {
                str += string.Format("MY = {0} ", My.ToString("F2"));
            }
            if (Mz != 0)
            {
                str += string.Format("MZ = {0} ", Mz.ToString("F2"));
            }

            return str;
        }

        /// <summary>
        /// Each component is overwritten, so after this call all six hold converted values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertUnits()
        {
            _fx = UnitConverter.Convert(_fx, eUnitConvertionFormat.F);
            _fy = UnitConverter.Convert(_fy, eUnitConvertionFormat.F);
            _fz = UnitConverter.Convert(_fz, eUnitConvertionFormat.F);
            _mx = UnitConverter.Convert(_mx, eUnitConvertionFormat.LF);
            _my = UnitConverter.Convert(_my, eUnitConvertionFormat.LF);
            _mz = UnitConverter.Convert(_mz, eUnitConvertionFormat.LF);
        }

        /// <summary>
        /// No unit conversion happens here; ConvertUnits must be called separately to rescale the
        /// six components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NodePointLoad(ILoadPattern loadPat, double fx, double fy, double fz, double mx, double my,  double mz)
        {
            LoadPattern = loadPat;
            Fx = fx;
            Fy = fy;
            Fz = fz;
            Mx = mx;
            My = my;
            Mz = mz;
        }
    }
}
