/*
 * Describes a load spread along a frame member between two positions A and B. Each position has a
 * relative and an absolute distance and a load per length, and the load also has a pattern, a type
 * and a direction. ConvertUnits rescales the absolute distances and the intensities in place.
 * GetLoadValue turns them into the total load of the trapezoid they define.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using UnitsNet.Units;

namespace BuildingModel.LoadAssign
{
    public class FrameDistributedLoad : IUnitConvertible<FrameDistributedLoad>
    {
        private ILoadPattern _loadPattern;
        public ILoadPattern LoadPattern { 
            set { _loadPattern = value; }
            get { return _loadPattern; } 
        }
        private eLoadType _type;
        public eLoadType Type { 
            get { return _type; } 
            set { _type = value; }  
        }

        private eLoadDirection _direction;
        public eLoadDirection Direction 
        {
            set { _direction = value; }
            get { return _direction; }
        }

        private double _relativeDistanceA;
        public double RelativeDistanceA 
        {
            set { _relativeDistanceA = value; }
            get { return _relativeDistanceA; }
        }

        private double _relativeDistanceB;
        public double RelativeDistanceB 
        {
            set { _relativeDistanceB = value; }
            get { return _relativeDistanceB; }

        }

        private double _absoluteDistanceA;
        public double AbsoluteDistanceA 
        { 
            set { _absoluteDistanceA = value; }
            get { return _absoluteDistanceA; }
        }

        private double _absoluteDistanceB;
        public double AbsoluteDistanceB 
        {
            set { _absoluteDistanceB = value; }
            get { return _absoluteDistanceB; }
        }

        private double _loadPerLengthA;
        public double LoadPerLengthA
        {
            set { _loadPerLengthA = value; }
            get { return _loadPerLengthA; }
        }

        private double _loadPerLengthB;
        public double LoadPerLengthB
        {
            set { _loadPerLengthB = value; }
            get { return _loadPerLengthB; }

        }


        /// <summary>
        /// Only the absolute distances and the per-length loads are converted; relative distances
        /// and the other fields keep their values. The fields are overwritten, so they hold
        /// converted values afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void ConvertUnits()
        {
            _absoluteDistanceA = UnitConverter.Convert(_absoluteDistanceA, eUnitConvertionFormat.L);
            _absoluteDistanceB = UnitConverter.Convert(_absoluteDistanceB, eUnitConvertionFormat.L);

            _loadPerLengthA = UnitConverter.Convert(_loadPerLengthA, eUnitConvertionFormat.F_L);
            _loadPerLengthB = UnitConverter.Convert(_loadPerLengthB, eUnitConvertionFormat.F_L);
        }


        /// <summary>
        /// Averages the two end intensities and multiplies by the absolute span between A and B,
        /// which is the area of a trapezoid. With 2 and 4 per length from 1 to 4 the result is 3 ×
        /// 3 = 9, and it stays positive when B lies before A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetLoadValue ()
        {
            return (LoadPerLengthA + LoadPerLengthB) / 2 * (Math.Abs (AbsoluteDistanceA - AbsoluteDistanceB));
        }
    }
}
