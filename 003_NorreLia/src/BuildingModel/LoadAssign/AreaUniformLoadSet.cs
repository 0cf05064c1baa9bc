/*
 * Simple load records for a building model. TemperatureLoad and AreaUniformLoad each pair one
 * number with a load pattern and can replace that number with its unit-converted value through the
 * shared converter. FoundationPointLoad stores a force, two moments and two plan dimensions for a
 * load pattern. No type checks its input, so values are stored as given.
 */
using ETABSv1;

namespace BuildingModel.LoadAssign
{
    public class AreaUniformLoadSet
    {
        public AreaUniformLoadSet()
        {

        }
    }

    public class TemperatureLoad : BuildingModel.UnitConvertion.IUnitConvertible<TemperatureLoad>
    {
        private Loads.ILoadPattern _loadPattern;
        private double _value;

        public double Value { get => _value; set => _value = value; }
        public Loads.ILoadPattern LoadPattern { get => _loadPattern; set => _loadPattern = value; }

        /// <summary>
        /// Overwrites Value with the converter's result for format T and leaves the load pattern
        /// unchanged.
        /// </summary>
        public void ConvertUnits()
        {
            this.Value = UnitConvertion.UnitConverter.Convert(this.Value, eUnitConvertionFormat.T);
        }
    }
    public class AreaUniformLoad : BuildingModel.UnitConvertion.IUnitConvertible<AreaUniformLoad>
    {
        private BuildingModel.Loads.ILoadPattern _loadPattern;
        private eLoadDirection _direction;
        private double _loadPerArea;

        public BuildingModel.Loads.ILoadPattern LoadPattern
        {
            get => _loadPattern;
            set => _loadPattern = value;
        }
        public eLoadDirection Direction
        {
            get => _direction;
            set => _direction = value;
        }
        public double LoadPerArea
        {
            get => _loadPerArea;
            set => _loadPerArea = value;
        }

        public void ConvertUnits()
        {
            // Replaces LoadPerArea with its value converted under format F_L2. A NaN left by the
            // constructor is handed to the converter unchanged.
            this.LoadPerArea = UnitConvertion.UnitConverter.Convert(this.LoadPerArea, eUnitConvertionFormat.F_L2);
        }

        /// <summary>
        /// Defaults mark an unassigned load: Direction is Unknown and LoadPerArea is NaN rather
        /// than zero. NaN compares false even with itself, so test it with double.IsNaN.
        /// </summary>
        public AreaUniformLoad()
        {
            this._direction = eLoadDirection.Unknown;
            this._loadPerArea = double.NaN;
        }
    }
    public class FoundationPointLoad
    {
        private double _f;
        private double _mx;
        private double _my;
        private double _xDim;
        private double _yDim;
        private BuildingModel.Loads.ILoadPattern _load;

        /// <summary>
        /// Every value goes through its property in the order given. No argument is checked, so a
        /// null pattern or negative dimensions are kept as passed.
        /// </summary>
        public FoundationPointLoad(BuildingModel.Loads.ILoadPattern load, double f, double mx, double my, double xDim, double yDim)
        {
            Load = load;
            F = f;
            Mx = mx;
            My = my;
            XDim = xDim;
            YDim = yDim;
        }

        public double F { get => _f; set => _f = value; }

        public double Mx { get => _mx; set => _mx = value; }

        public double My { get => _my; set => _my = value; }

        public double XDim { get => _xDim; set => _xDim = value; }

        public double YDim { get => _yDim; set => _yDim = value; }

        public BuildingModel.Loads.ILoadPattern Load { get => _load; set => _load = value; }
    }
}
