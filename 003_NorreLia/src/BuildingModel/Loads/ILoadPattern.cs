/*
 * Identifies a load pattern by a settable name.
 */
using System.Net.Mail;

namespace BuildingModel.Loads
{
    public interface ILoadPattern
    {
        string Name { get; set; }
    }
}
