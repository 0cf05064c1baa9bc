/*
 * Adds a single double property, Fm, to the common material properties.
 */
namespace LanraRix.Models;

public class Masonry : Material
{
    public double Fm { get; set; }
}
