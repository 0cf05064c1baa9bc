/*
 * Defines the foundation Beam and Column as Frame subclasses, each declaring its own Section
 * property typed from the Section namespace. Column also stores a local axis angle. Both are
 * backed by plain fields with no checks.
 */
using BuildingModel.Structure;

namespace BuildingModel.FoundationModel.Structure
{
    /// <summary>
    /// Foundation.Strcutre.Frame
    /// </summary>
    public class Beam : Frame
    {
        private Section.Beam _section;
        public new Section.Beam Section { get => _section; set => _section = value; }
    }
    public class Column : Frame
    {
        private Section.Column _section;
        private double _localAxisAngle;

        public new Section.Column Section { get => _section; set => _section = value; }
        public double LocalAxisAngle { get => _localAxisAngle; set => _localAxisAngle = value; }
    }
}
