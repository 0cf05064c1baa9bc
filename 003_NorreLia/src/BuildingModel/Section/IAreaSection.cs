/*
 * Names an area section and exposes a read-only thickness and settable property modifiers.
 */
using System.Net.Mail;
using BuildingModel.Material;

namespace BuildingModel.Section
{
    public interface IAreaSection
    {
        string Name { get; set; }
        double Thickness { get; }
        sAreaPropertyModifiers PropertyModifiers { get; set; }

    }
}
