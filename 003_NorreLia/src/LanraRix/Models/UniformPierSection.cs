/*
 * Uniform pier wall design section holding a rebar schema, which the constructor creates so new
 * sections start with one.
 */
using LanraRix.Data;

namespace LanraRix.Models
{
    public class UniformPierSection : WallDesignSection
    {
        public UniformPierSectionRebarSchema Schema { get; set; }

        public UniformPierSection()
        {
            Schema = new UniformPierSectionRebarSchema();
        }
    }
}
