/*
 * Assignment models share a local axis angle defaulting to zero; surface assignments also start
 * with empty uniform loads and load set.
 */
using LanraRix.Data;
using LanraRix.Geometry;

namespace LanraRix.Models
{
    public class Assignments : Model
    {
        public double LocalAxisAngle { get; set; } = 0.0;
    }

    public class ElementAssignments : Assignments
    {
    }

    public class SurfaceAssignments : Assignments
    {
        public UniformLoads Loads { get; set; } = new UniformLoads();
        public UniformLoadSet LoadSet = new UniformLoadSet();
    }
}
