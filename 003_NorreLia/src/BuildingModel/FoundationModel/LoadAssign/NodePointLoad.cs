/*
 * Holds one point load's values for a node in mutable fields behind get/set properties, together
 * with two punching-shear dimensions. Callers create it with the empty constructor and then set
 * each property, because nothing is passed in at construction. The setters do no validation, so
 * negative or zero values are stored as given.
 */
using BuildingModel.Loads;

namespace BuildingModel.FoundationModel.LoadAssign
{
    public class NodePointLoad
    {
        private ILoadPattern _loadPattern;
        private double _fx;
        private double _fy;
        private double _gravity;
        private double _mx;
        private double _my;
        private double _mz;
        private double _punchingShearDimensionX;
        private double _punchingShearDimensionY;

        #region Public Properties
        /// <summary>
        /// Despite the plural name, this holds a single ILoadPattern reference, which is null until
        /// assigned.
        /// </summary>
        public ILoadPattern LoadPatterns { get => _loadPattern; set => _loadPattern = value; }
        public double Fx { get => _fx; set => _fx = value; }
        public double Fy { get => _fy; set => _fy = value; }
        public double Gravity { get => _gravity; set => _gravity = value; }
        public double Mx { get => _mx; set => _mx = value; }
        public double My { get => _my; set => _my = value; }
        public double Mz { get => _mz; set => _mz = value; }
        public double PunchingShearDimensionX { get => _punchingShearDimensionX; set => _punchingShearDimensionX = value; }
        public double PunchingShearDimensionY { get => _punchingShearDimensionY; set => _punchingShearDimensionY = value; }
        #endregion Public Properties

        #region Constructor
        public NodePointLoad() { }
        #endregion Constructor
    }
}
