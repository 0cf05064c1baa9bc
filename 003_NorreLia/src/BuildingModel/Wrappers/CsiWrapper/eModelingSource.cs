/*
 * Distinguishes two modeling sources, AccessOrApi and E2k; AccessOrApi is the zero default.
 */
namespace BuildingModel.Wrappers.CsiWrapper
{
    public enum eModelingSource
    {
        AccessOrApi,
        E2k
    }
}
