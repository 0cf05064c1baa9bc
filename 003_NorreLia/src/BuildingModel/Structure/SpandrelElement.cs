using System.Collections.Generic;
using BuildingModel.DesignResult;
using BuildingModel.Overwrite;
using BuildingModel.UnitConvertion;

namespace BuildingModel.Structure
{
    /// <summary>
    ///     Represents a group of spandrel elements in a specific storey.
    /// </summary>
    public partial class SpandrelElement : IUnitConvertible<SpandrelElement>
    {
        private List<Beam>              _beams;
        private Spandrel                _designLeft;
        private Spandrel                _designRight;
        private string                  _name;
        private SpandrelOverwrite       _spandrelOverwrite;
        private Story                   _story;
        private List<Wall>              _walls;

        /// <summary>
        ///     Initializes a new instance with empty wall and beam lists.
        /// </summary>
        public SpandrelElement()
        {
            // The lists start empty rather than null, so callers can add walls and beams straight
            // away. The setters can still replace them with null.
            _walls = new List<Wall>();
            _beams = new List<Beam>();
        }

        /// <summary>
        ///     Gets or sets a value indicating the name of this instance.
        /// </summary>
        /// <value>
        ///     The name.
        /// </value>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        ///     Gets or sets a value indicating the walls.
        /// </summary>
        /// <value>
        ///     The walls.
        /// </value>
        public List<Wall> Walls
        {
            get => _walls;
            set => _walls = value;
        }

        /// <summary>
        ///     Gets or sets a value indicating the beams.
        /// </summary>
        /// <value>
        ///     The beams.
        /// </value>
        public List<Beam> Beams
        {
            get => _beams;
            set => _beams = value;
        }

        /// <summary>
        ///     Gets or sets a value indicating the spandrel overwrite.
        /// </summary>
        /// <value>
        ///     The spandrel overwrite.
        /// </value>
        public SpandrelOverwrite SpandrelOverwrite
        {
            get => _spandrelOverwrite;
            set => _spandrelOverwrite = value;
        }

        /// <summary>
        ///     Gets or sets a value indicating the design left.
        /// </summary>
        /// <value>
        ///     The design left.
        /// </value>
        public Spandrel DesignLeft
        {
            get => _designLeft;
            set => _designLeft = value;
        }

        /// <summary>
        ///     Gets or sets a value indicating the design right.
        /// </summary>
        /// <value>
        ///     The design right.
        /// </value>
        public Spandrel DesignRight
        {
            get => _designRight;
            set => _designRight = value;
        }
        
        /// <summary>
        ///     Gets or sets the storey.
        /// </summary>
        /// <value>
        ///     The story.
        /// </value>
        public Story Story
        {
            get => _story;
            set => _story = value;
        }

        /// <summary>
        ///     Converts the units.
        /// </summary>
        public void ConvertUnits()
        {
            // Only the left and right design results are converted. The walls, beams and overwrite
            // are left as they are, so any that this storey's own conversion also reaches are not
            // scaled twice.
            DesignLeft?.ConvertUnits();
            // Either side may have no design result, so both calls are null-conditional and a
            // group with only one side converts without error.
            DesignRight?.ConvertUnits();
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        ///     A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Prefixes the default type name with the group name. A null name gives a leading
            // space before the type name.
            return this._name + " " + base.ToString();
        }
    }
}
