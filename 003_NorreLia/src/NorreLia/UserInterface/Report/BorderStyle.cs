/*
 * Names the four-edge container of line properties as a border style.
 */
using System.Xml.Serialization;
namespace NorreLia.UserInterface.Report
{
    public class BorderStyle: CellEdges<LineProperties>
    {
    }
}
