/*
 * Exposes a column's lateral reinforcement as Ties or Spiral, with Unknown as the zero value.
 */
using System.Net.Mail;

namespace BuildingModel.RebarPattern
{
    public interface IColumnRebarPattern
    {
        eColumnLateralReinforcement LateralReinforcement { get; set; }
    }
}
