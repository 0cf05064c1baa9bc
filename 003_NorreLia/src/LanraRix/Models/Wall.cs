/*
 * Models a wall as a planar element that carries its pier, pier overwrite, columns and meshes.
 */
using LanraRix.Data;

namespace LanraRix.Models
{
    public class Wall : PlanarElement
    {
        public Pier Pier { get; set; }
        public PierOverwrite PierOverwrite { get; set; }
        public Columns Columns { get; set; }
        public Meshes Meshes { get; set; }

        /// <summary>
        /// A new wall starts with empty sets and a default pier and overwrite instead of nulls.
        /// </summary>
        public Wall()
        {
            Pier = new Pier();
            PierOverwrite = new PierOverwrite();
            Columns = new Columns();
            Meshes = new Meshes();
        }
    }

    public class Walls : Set<Wall>
    { }
}
