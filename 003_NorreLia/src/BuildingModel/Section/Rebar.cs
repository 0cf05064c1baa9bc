/*
 * Describes a bar size by name, diameter and area, with a flag for user-made sizes that starts
 * false. Area is stored on its own, so it is not recomputed when Diameter changes. Bars sort by
 * Name.
 */
using BuildingModel.UnitConvertion;
using UnitsNet.Units;
using static BuildingModel.UnitConvertion.UnitConverter;

namespace BuildingModel.Section
{
    /// <summary>
    /// Widely used rebar
    /// </summary>
    public class Rebar : System.IComparable
    {
        #region Private Variables

        private string _name;
        private double _diameter;
        private double _area;
        private bool _isUserType;

        #endregion

        #region Public Variables

        /// <summary>
        /// TDV13mm
        /// </summary>
        public string Name { get => _name; set => _name = value; }
        /// <summary>
        /// centimeter
        /// </summary>
        public double Diameter { get => _diameter; set => _diameter = value; }
        /// <summary>
        /// cm2
        /// </summary>
        public double Area { get => _area; set => _area = value; }
        public bool IsUserType { get => _isUserType; set => _isUserType = value; }

        #endregion

        #region Constructor

        public Rebar()
        {
            _isUserType = false;
        }
        /// <summary>
        /// Casts other to Rebar, so a different type throws InvalidCastException and a null other
        /// throws NullReferenceException on its Name. The ordering uses string.CompareTo, which is
        /// culture-sensitive.
        /// </summary>
        public int CompareTo(object other)
        {
            Rebar otherrebar = (Rebar)other;

            return this.Name.CompareTo(otherrebar.Name);
        }
        #endregion

        #region Overrides

        public override string ToString()
        {
            return _name + " " + base.ToString();
        }
        #endregion
    }
}
