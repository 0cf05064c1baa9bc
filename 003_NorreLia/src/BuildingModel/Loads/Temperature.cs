/*
 * Load pattern subclass with no members beyond those it inherits.
 */
namespace BuildingModel.Loads
{
    public class Temperature: LoadPattern
    {
    }
}
