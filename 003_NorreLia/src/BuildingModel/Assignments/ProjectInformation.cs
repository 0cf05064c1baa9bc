namespace BuildingModel.Assignments
{
    /// <summary>
    /// class that contains information about a project.
    /// </summary>
    public class ProjectInformation
    {
        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>
        /// The name of the company.
        /// </value>
        public string CompanyName { get; set; }
        /// <summary>
        /// Gets or sets the name of the client.
        /// </summary>
        /// <value>
        /// The name of the client.
        /// </value>
        public string ClientName { get; set; }
        /// <summary>
        /// Gets or sets the name of the project.
        /// </summary>
        /// <value>
        /// The name of the project.
        /// </value>
        public string ProjectName { get; set; }
        /// <summary>
        /// Gets or sets the project number.
        /// </summary>
        /// <value>
        /// The project number.
        /// </value>
        public string ProjectNumber { get; set; }
        /// <summary>
        /// Gets or sets the name of the model.
        /// </summary>
        /// <value>
        /// The name of the model.
        /// </value>
        public string ModelName { get; set; }
        /// <summary>
        /// Gets or sets the model description.
        /// </summary>
        /// <value>
        /// The model description.
        /// </value>
        public string ModelDescription { get; set; }
        /// <summary>
        /// Gets or sets the type of the frame.
        /// </summary>
        /// <value>
        /// The type of the frame.
        /// </value>
        public string FrameType { get; set; }
        /// <summary>
        /// Gets or sets the engineer.
        /// </summary>
        /// <value>
        /// The engineer.
        /// </value>
        public string Engineer { get; set; }
        /// <summary>
        /// Gets or sets the checker.
        /// </summary>
        /// <value>
        /// The checker.
        /// </value>
        public string Checker { get; set; }
        /// <summary>
        /// Gets or sets the supervisor.
        /// </summary>
        /// <value>
        /// The supervisor.
        /// </value>
        public string Supervisor { get; set; }
        /// <summary>
        /// Gets or sets the issue code.
        /// </summary>
        /// <value>
        /// The issue code.
        /// </value>
        public string IssueCode { get; set; }
        /// <summary>
        /// Gets or sets the design code.
        /// </summary>
        /// <value>
        /// The design code.
        /// </value>
        public string DesignCode { get; set; }
    }
}
