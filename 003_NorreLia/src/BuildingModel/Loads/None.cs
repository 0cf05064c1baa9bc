/*
 * Load pattern subclass that adds nothing; it differs from the base only by its type.
 */
namespace BuildingModel.Loads
{
    public class None:LoadPattern
    {

    }
}
