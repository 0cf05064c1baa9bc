/*
 * Holds four integer edge values, one per side, in the generic edge container.
 */
namespace NorreLia.UserInterface.Report
{
    public class Margins : CellEdges<int>
    {
    }
}
