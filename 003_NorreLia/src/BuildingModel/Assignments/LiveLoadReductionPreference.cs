namespace BuildingModel.Assignments
{
    using System.Collections.Generic;

    /// <summary>
    /// class to handle live load reduction preferences.
    /// </summary>
    public class LiveLoadReductionPreference
    {
        /// <summary>
        /// Gets or sets a value indicating whether [activated reduction].
        /// </summary>
        /// <value>
        /// <c>true</c> if [activated reduction]; otherwise, <c>false</c>.
        /// </value>
        public bool ActivatedReduction { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [user defined by stories supported chosen].
        /// </summary>
        /// <value>
        /// <c>true</c> if [user defined by stories supported chosen]; otherwise, <c>false</c>.
        /// </value>
        public bool UserDefinedByStoriesSupportedChosen { get; set; }

        /// <summary>
        /// Gets or sets the application to columns.
        /// </summary>
        /// <value>
        /// The application to columns.
        /// </value>
        public eLiveLoadReductionApplicationToColumns ApplicationToColumns { get; set; }

        /// <summary>
        /// Gets or sets the factors by stories supported.
        /// </summary>
        /// <value>
        /// The factors by stories supported.
        /// </value>
        public SortedList<int, double> FactorsByStoriesSupported { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LiveLoadReductionPreference"/> class.
        /// </summary>
        public LiveLoadReductionPreference()
        {
            // The list is created empty so reduction factors can be added at once, and it stays
            // ordered by the integer key, the number of stories supported. Adding an existing key
            // with Add throws, while assigning through the indexer replaces the factor.
            this.FactorsByStoriesSupported = new SortedList<int, double>();
        }
    }
}
