/*
 * Holds a named concrete wall section with a Concrete material reference, null until set, and a
 * thickness starting at 0.0. The setters store values without checks.
 */
using BuildingModel.Material;

namespace BuildingModel.FoundationModel.Section
{
    public class Wall
    {
        private string _name;
        private Concrete _material;
        private double _thickness = 0.0;

        #region Public Properties
        public string Name { get => _name; set => _name = value; }
        public Concrete Material { get => _material; set => _material = value; }
        public double Thickness { get => _thickness; set => _thickness = value; }
        #endregion Public Properties

        #region Constructor
        public Wall() { }
        #endregion Constructor
    }
}
