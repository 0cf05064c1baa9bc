/*
 * Wind load pattern that adds nothing to the base LoadPattern type.
 */
namespace BuildingModel.Loads
{
    public class Wind : LoadPattern
    {
        public Wind() { }
    }
}
