/*
 * Material with only the shared properties, adding no fields or behaviour.
 */
namespace BuildingModel.Material
{
    public class None : CommonProperties
    {

    }
}
