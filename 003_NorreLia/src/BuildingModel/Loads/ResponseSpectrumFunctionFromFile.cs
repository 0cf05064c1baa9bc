/*
 * Response spectrum function whose data comes from a named file. It records the file name, the
 * number of header lines, the data type and the damping ratio, and it holds the points in a list
 * kept sorted by key. The constructor creates that list empty, ready for points to be added.
 */
using System.Collections.Generic;

namespace BuildingModel.Loads
{
    public class ResponseSpectrumFunctionFromFile : IResponseSpectrumFunction
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _fileName;
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        private int _headerLines;
        public int HeaderLines
        {
            get { return _headerLines; }
            set { _headerLines = value; }
        }

        private eRSFunctionFromFileDataType _dataType;
        public eRSFunctionFromFileDataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// SortedList keeps keys in ascending order and throws on Add for a duplicate key, so two
        /// points with the same first value can't coexist. Assigning through the indexer overwrites
        /// instead.
        /// </summary>
        private SortedList<double, double> _timeAcceleration;
        public SortedList<double, double> TimeAcceleration
        {
            get { return _timeAcceleration; }
            set { _timeAcceleration = value; }
        }

        private double _dampingRatio;
        public double DampingRatio
        {
            get { return _dampingRatio; }
            set { _dampingRatio = value; }
        }

        public override string ToString()
        {
            return this._name + " " + base.ToString();
        }

        public ResponseSpectrumFunctionFromFile()
        {
            // Starting with an empty list lets points be added right after construction, with no
            // null check.
            _timeAcceleration = new SortedList<double, double>();
        }
    }
}
