/*
 * Lists model sources, three ETABS variants plus Sap and Safe, with EtabsBefore2017 as the zero
 * default.
 */
namespace BuildingModel.Wrappers.CsiWrapper
{
    public enum eSource
    {
        EtabsBefore2017,
        EtabsAfter2018,
        Etabs9,
        Sap,
        Safe,

    }
}
