/*
 * Names a frame section and links it to an IMaterial; area and weight per unit length are
 * read-only, and property modifiers are settable.
 */
using System.Net.Mail;
using BuildingModel.Material;

namespace BuildingModel.Section
{
    public interface IFrameSection
    {
        string Name { get; set; }
        IMaterial Material { get; set; }
        double Area { get; }
        sFramePropertyModifiers PropertyModifiers { get; set; }

        double WeightPerUnitLength { get; }

    }
}
