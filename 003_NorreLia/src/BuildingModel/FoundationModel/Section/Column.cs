/*
 * Holds a named concrete column section with two dimensions, Dimension2 and Dimension3, both
 * initialised to 0.0, which matches the double default. Material is a Concrete reference that
 * stays null until set, and no setter checks its input.
 */
using BuildingModel.Material;

namespace BuildingModel.FoundationModel.Section
{
    public class Column
    {
        private string _name;
        private Concrete _material;
        private double _dimension2 = 0.0;
        private double _dimension3 = 0.0;

        #region Public Properties
        public string Name { get => _name; set => _name = value; }
        public Concrete Material { get => _material; set => _material = value; }
        public double Dimension2 { get => _dimension2; set => _dimension2 = value; }
        public double Dimension3 { get => _dimension3; set => _dimension3 = value; }
        #endregion Public Properties

        #region Constructor
        public Column() { }
        #endregion Constructor
    }
}
