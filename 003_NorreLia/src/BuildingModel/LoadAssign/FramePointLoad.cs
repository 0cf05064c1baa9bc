/*
 * Describes a single load at one position along a frame member, with a pattern, a type, a
 * direction and both a relative and an absolute distance. ConvertUnits rescales the absolute
 * distance and the load value in place.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using UnitsNet.Units;

namespace BuildingModel.LoadAssign
{
    public class FramePointLoad : IUnitConvertible<FramePointLoad>
    {
        private ILoadPattern _loadPattern;
        public ILoadPattern LoadPattern
        {
            set { _loadPattern = value; }
            get { return _loadPattern; }
        }
        private eLoadType _type;
        public eLoadType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private eLoadDirection _direction;
        public eLoadDirection Direction
        {
            set { _direction = value; }
            get { return _direction; }
        }

        private double _relativeDistance;
        public double RelativeDistance
        {
            set { _relativeDistance = value; }
            get { return _relativeDistance; }
        }

        private double _absoluteDistance;
        public double AbsoluteDistance
        {
            set { _absoluteDistance = value; }
            get { return _absoluteDistance; }
        }


        private double _load;
        public double Load
        {
            set { _load = value; }
            get { return _load; }
        }
        /// <summary>
        /// Type must be set before this call, because it decides whether the load is converted as a
        /// force or as length times force. The relative distance is left as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertUnits()
        {
            _absoluteDistance = UnitConverter.Convert(_absoluteDistance, eUnitConvertionFormat.L);

            // The load is a concentrated force, or a moment when Type says so.
            _load = UnitConverter.Convert(_load, _type == eLoadType.Moment ? eUnitConvertionFormat.LF : eUnitConvertionFormat.F);
        }
    }
}
