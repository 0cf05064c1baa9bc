/*
 * Declares an internal station type that has no members.
 */
namespace BuildingModel.Stations
{
    internal class AnalysisStation
    {

    }
}
