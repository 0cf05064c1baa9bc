/*
 * Declares a contract holding a settable list of sPierLeg values.
 */
using System.Collections.Generic;
using System.Net.Mail;

namespace BuildingModel.DesignResult
{
    public interface IPierOutput
    {
        List<sPierLeg> PierLegs { get; set; }



    }
}
