namespace LanraRix
{
    /// <summary>
    /// Shares its name with System.Attribute, so code in this namespace sees this type first.
    /// </summary>
    public class Attribute : System.Attribute
    {
    }
}
