namespace NorreLia.Common.UserInterface
{
    /// <summary>
    /// Force and length pairs. The same names appear in NorreLia.Physics.Unit, which carries display
    /// strings.
    /// </summary>
    public enum Unit
    {
        N_mm,
        N_cm,
        N_m,
        KN_mm,
        KN_cm,
        KN_m,
        Kgf_mm,
        Kgf_cm,
        Kgf_m,
        Ton_mm,
        Ton_cm,
        Ton_m,
        lb_in,
        lb_ft,
        Kip_in,
        Kip_ft
    }
}
