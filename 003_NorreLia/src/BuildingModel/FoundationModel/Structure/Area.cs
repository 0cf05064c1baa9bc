/*
 * Declares the foundation-model Area class, which has no members.
 */
using BuildingModel.Structure;

namespace BuildingModel.FoundationModel.Structure
{
    public class Area
    {
    }
}
