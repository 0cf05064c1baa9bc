/*
 * Defines mesh sub-panels tied to a pier and a spandrel, plus pier overwrite variants that hold
 * either one uniform section or separate top and bottom sections.
 */
using LanraRix.Data;
using System;
using System.Linq;

namespace LanraRix.Models
{
    public class GeneralPier : PierOverwrite
    {
        public SDSection Top { get; set; }
        public SDSection Bottom { get; set; }
    }

    public class Mesh : SubPanelBase
    {
        public Pier Pier { get; set; }
        public Spandrel Spandrel { get; set; }

        /// <summary>
        /// Takes the vertical extent of the surface's joints, e.g. joints at Z 3.0 and 6.5 give
        /// 3.5; Min and Max throw if the surface has no joints.
        /// </summary>
        public double Height
        {
            get
            {
                Joints _joints = Surface.Joints;
                double _min = _joints.Select(e => e.Location.Z).Min();
                double _max = _joints.Select(e => e.Location.Z).Max();
                double _height = Math.Abs(_max - _min);
                return _height;
            }
        }

        public Mesh()
        {
            Pier = new Pier();
            Spandrel = new Spandrel();
        }
    }

    public class Meshes : Set<Mesh>
    { }

    public class PierOverwrite : Model
    { }

    public class PierOverwriteGenerics : Model
    { }

    public class UniformPier : PierOverwrite
    {
        public UniformPierSection Section { get; set; }
    }
}
