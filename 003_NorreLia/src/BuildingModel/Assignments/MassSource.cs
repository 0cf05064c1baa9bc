namespace BuildingModel.Assignments
{
    using System.Collections.Generic;
    using BuildingModel.Loads;

    /// <summary>
    /// class to contain information about a mass source.
    /// </summary>
    public class MassSource
    {
        /// <summary>
        /// Gets or sets the load multipliers.
        /// </summary>
        /// <value>
        /// The load multipliers.
        /// </value>
        public Dictionary<ILoadPattern, double> LoadMultipliers { get; set; }

        /// <summary>
        /// Gets or sets the mass definition.
        /// </summary>
        /// <value>
        /// The mass definition.
        /// </value>
        public eMassDefinition MassDefinition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [lateral mass only].
        /// </summary>
        /// <value>
        /// <c>true</c> if [lateral mass only]; otherwise, <c>false</c>.
        /// </value>
        public bool LateralMassOnly { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [lump lateral mass at story level].
        /// </summary>
        /// <value>
        /// <c>true</c> if [lump lateral mass at story level]; otherwise, <c>false</c>.
        /// </value>
        public bool LumpLateralMassAtStoryLevel { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MassSource"/> class.
        /// </summary>
        public MassSource()
        {
            // Multipliers start empty, one entry per load pattern; adding a pattern that is
            // already present with Add throws. Keys are matched through the pattern's own equality
            // and hash code, so a different instance that does not override them counts as a
            // separate key.
            this.LoadMultipliers = new Dictionary<ILoadPattern, double>();
        }
    }
}
