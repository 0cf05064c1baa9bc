using NorreLia.Data;

namespace NorreLia.Physics
{
    /// <summary>
    /// The StringValue attribute holds the display text for each unit. Keep the member order the
    /// same as in NorreLia.Common.UserInterface.Unit if values are converted between the two by
    /// number.
    /// </summary>
    public enum Unit
    {
        [StringValue("N, mm")]   N_mm,
        [StringValue("N, cm")]   N_cm,
        [StringValue("N, m")]    N_m,
        [StringValue("KN, mm")]  KN_mm,
        [StringValue("KN, cm")]  KN_cm,
        [StringValue("KN, m")]   KN_m,
        [StringValue("Kgf, mm")] Kgf_mm,
        [StringValue("Kgf, cm")] Kgf_cm,
        [StringValue("Kgf, m")]  Kgf_m,
        [StringValue("Ton, mm")] Ton_mm,
        [StringValue("Ton, cm")] Ton_cm,
        [StringValue("Ton, m")]  Ton_m,
        [StringValue("lb, in")]  lb_in,
        [StringValue("lb, ft")]  lb_ft,
        [StringValue("Kip, in")] Kip_in,
        [StringValue("Kip, ft")] Kip_ft
    }
}
