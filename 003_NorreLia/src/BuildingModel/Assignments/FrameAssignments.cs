namespace BuildingModel.Assignments
{
    using System.Collections.Generic;
    using BuildingModel.LoadAssign;

    /// <summary>
    /// class that will contain all the definition assigned
    /// to a frame.
    /// </summary>
    public abstract class FrameAssignments
    {
        /// <summary>
        /// Gets or sets the property modifiers.
        /// </summary>
        /// <value>
        /// The property modifiers.
        /// </value>
        public sFramePropertyModifiers PropertyModifiers { get; set; }

        /// <summary>
        /// Gets or sets the end releases.
        /// </summary>
        /// <value>
        /// The end releases.
        /// </value>
        public sEndReleases EndReleases { get; set; }

        /// <summary>
        /// Gets or sets the end length offsets.
        /// </summary>
        /// <value>
        /// The end length offsets.
        /// </value>
        public sEndLengthOffsets EndLengthOffsets { get; set; }

        /// <summary>
        /// Gets or sets the insertion point.
        /// </summary>
        /// <value>
        /// The insertion point.
        /// </value>
        public sInsertionPoint InsertionPoint { get; set; }

        /// <summary>
        /// Gets or sets the output stations.
        /// </summary>
        /// <value>
        /// The output stations.
        /// </value>
        public sOutputStations OutputStations { get; set; }

        /// <summary>
        /// Gets or sets the local axis2 angle.
        /// </summary>
        /// <value>
        /// The local axis2 angle.
        /// </value>
        public double LocalAxis2Angle { get; set; }

        /// <summary>
        /// Gets or sets the line mass.
        /// </summary>
        /// <value>
        /// The line mass.
        /// </value>
        public double LineMass { get; set; }

        /// <summary>
        /// Gets or sets the T c limits.
        /// </summary>
        /// <value>
        /// The T c limits.
        /// </value>
        public sTCLimits TCLimits { get; set; }

        /// <summary>
        /// Gets or sets the material overwrite.
        /// </summary>
        /// <value>
        /// The material overwrite.
        /// </value>
        public string MaterialOverwrite { get; set; }

        /// <summary>
        /// Gets or sets the type of the automatic mesh.
        /// </summary>
        /// <value>
        /// The type of the automatic mesh.
        /// </value>
        public eAutoMeshType AutoMeshType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include in analysis mesh].
        /// </summary>
        /// <value>
        /// <c>true</c> if [include in analysis mesh]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeInAnalysisMesh { get; set; }

        /// <summary>
        /// Gets or sets the groups.
        /// </summary>
        /// <value>
        /// The groups.
        /// </value>
        public List<string> Groups { get; set; }
        /// <summary>
        /// Gets or sets the distributed loads.
        /// </summary>
        /// <value>
        /// The distributed loads.
        /// </value>
        public List<FrameDistributedLoad> DistributedLoads { get; set; }
        /// <summary>
        /// Gets or sets the point loads.
        /// </summary>
        /// <value>
        /// The point loads.
        /// </value>
        public List<FramePointLoad> PointLoads { get; set; }
        /// <summary>
        /// Gets or sets the temperature loads.
        /// </summary>
        /// <value>
        /// The temperature loads.
        /// </value>
        public List<TemperatureLoad> TemperatureLoads { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameAssignments"/> class.
        /// </summary>
        protected FrameAssignments()
        {
            // Every modifier starts at 1 so a new frame keeps its section's own area, shear areas,
            // inertias, mass, torsion and weight unchanged; a value of 0 here would remove that
            // property rather than leave it as defined, so a maintainer should keep 1 as the
            // neutral default.
            this.PropertyModifiers = new sFramePropertyModifiers
            {
                Area = 1,
                As2 = 1,
                As3 = 1,
                I22 = 1,
                I33 = 1,
                Mass = 1,
                Torsion = 1,
                Weight = 1
            };
            // All twelve end releases start unreleased and every partial-fixity stiffness starts
            // at 0, so a new frame is fully connected at both ends. A stiffness value only has
            // meaning once the matching release flag is turned on.
            this.EndReleases = new sEndReleases
            {
                AxialReleaseStart = false,
                AxialReleaseEnd = false,
                Moment22ReleaseEnd = false,
                Moment22ReleaseStart = false,
                Moment33ReleaseEnd = false,
                Moment33ReleaseStart = false,
                Shear2ReleaseEnd = false,
                Shear2ReleaseStart = false,
                Shear3ReleaseEnd = false,
                Shear3ReleaseStart = false,
                TorsionReleaseEnd = false,
                TorsionReleaseStart = false,
                AxialStiffnessEnd = 0,
                AxialStiffnessStart = 0,
                Moment22MinorStiffnessEnd = 0,
                Moment22MinorStiffnessStart = 0,
                Moment33MajorStiffnessEnd = 0,
                Moment33MajorStiffnessStart = 0,
                Shear2MajorStiffnessEnd = 0,
                Shear2MajorStiffnessStart = 0,
                Shear3MinorStiffnessEnd = 0,
                Shear3MinorStiffnessStart = 0,
                TorsionStiffnessEnd = 0,
                TorsionStiffnessStart = 0
            };
            // Both limits are marked not applicable, so the limit values of 0 are ignored; if a
            // flag is cleared without setting its value, the member would be limited to zero force
            // in that direction.
            this.TCLimits = new sTCLimits
            {
                CompressionLimitNotApplicable = true,
                TensionLimitNotApplicable = true,
                CompressionLimitValue = 0,
                TensionLimitValue = 0
            };
            // Groups and every load list start empty rather than null, so callers can add to them
            // or iterate over them on a fresh instance without a null check. Setting one of these
            // properties to null later removes that guarantee.
            this.Groups = new List<string>();
            this.DistributedLoads = new List<FrameDistributedLoad>();
            this.PointLoads = new List<FramePointLoad>();
            this.TemperatureLoads = new List<TemperatureLoad>();
        }
    }
}
