/*
 * Grades a table's importance and pairs each level with ignore, inform, warning or error.
 */
namespace BuildingModel.Wrappers.CsiWrapper
{
    public enum eTableLevel
    {
        NotNeededIgnore,
        NotNeededInform,
        LowImportanceIgnore,
        LowImportanceWarning,
        HighImportanceError,
    }
}
