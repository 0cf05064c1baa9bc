/*
 * Declares a Load kind that owns a Seismic settings object, created on construction.
 */
namespace LanraRix.Models;

public class UserCoefficient : Load
{
    public Seismic Seismic { get; set; }

    public UserCoefficient()
    {
        Seismic = new ();
    }
}
