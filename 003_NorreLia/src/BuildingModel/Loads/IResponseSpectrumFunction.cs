/*
 * Gives a response spectrum function a settable name and a damping ratio.
 */
using System.Net.Mail;

namespace BuildingModel.Loads
{
    public interface IResponseSpectrumFunction
    {
         string Name { get; set; }
         double DampingRatio { get; set; }
    }
}
