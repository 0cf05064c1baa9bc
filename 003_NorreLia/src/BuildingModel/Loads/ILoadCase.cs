/*
 * Identifies a load case by a settable name.
 */
using System.Net.Mail;

namespace BuildingModel.Loads
{
    public interface ILoadCase
    {
        string Name { get; set; }
    }
}
