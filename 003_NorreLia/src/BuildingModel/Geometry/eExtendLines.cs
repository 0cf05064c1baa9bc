/*
 * Selects which of a pair of lines to extend: both, the first, the second or none.
 */
using System.Net.Mail;

namespace BuildingModel.Geometry
{
    public enum eExtendLines { Both, FirstLineOnly, SecondLineOnly, None }

}
