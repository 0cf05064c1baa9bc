/*
 * Merge direction: Row is 0, Column is 1.
 */
namespace NorreLia.Application
{
    public enum MergeType
    {
        Row,

        Column
    }
}
