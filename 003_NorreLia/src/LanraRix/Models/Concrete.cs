/*
 * Adds a single double property, Fc, to the common material properties.
 */
namespace LanraRix.Models;

public class Concrete : Material
{
    public double Fc { get; set; }
}
