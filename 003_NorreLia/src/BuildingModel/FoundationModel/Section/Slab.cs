/*
 * Holds a named concrete slab section with a thickness starting at 0.0 and a ThickPlate flag
 * starting false. All four properties are simple field wrappers, so values such as a zero or
 * negative thickness are stored unchanged.
 */
using BuildingModel.Material;
using BuildingModel.Loads;

namespace BuildingModel.FoundationModel.Section
{
    public class Slab
    {
        private string _name;
        private Concrete _material;
        private double _thickness = 0.0;
        private bool _thickPlate = false;

        #region Public Properties
        public Concrete Material { get => _material; set => _material = value; }
        public double Thickness { get => _thickness; set => _thickness = value; }
        public bool ThickPlate { get => _thickPlate; set => _thickPlate = value; }
        public string Name { get => _name; set => _name = value; }
        #endregion Public Properties

        #region Constructor
        public Slab() { }
        #endregion Constructor
    }
}
