/*
 * Declares the length-calculation contract for concrete codes and the enums that feed it.
 * ReinforcementLocation, LightWeightConcrete and EpoxyCoated go into ICodesProvisions as alpha,
 * lambda and beta. Most factor enums carry a number as text in their StringValue attribute, e.g.
 * Top holds "1.3".
 */
namespace NorreLia.Civil
{
    internal interface ICodesProvisions
    {
        double AnchorageLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda, EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified);
        /// <summary>
        /// Takes exactly the same parameters as AnchorageLength.
        /// </summary>
        double OverlapLength(double size, double fy, double fc, ReinforcementLocation alpha, LightWeightConcrete lambda, EpoxyCoated beta, double cover, double ktr, double ovSimplifiedCoef, bool ovSimplified);
        /// <summary>
        /// Unlike the two above, it takes no ReinforcementLocation, cover, ktr or simplified
        /// options, only a decreasingFactor.
        /// </summary>
        double HookAnchorageLength(double size, double fy, double fc, LightWeightConcrete lambda, EpoxyCoated beta, double decreasingFactor);
        double Hook(double size);
    }
    public enum BondCondition
    {
        [Data.StringValue("1")]
        Good,
        [Data.StringValue("0.7")]
        Poor
    }
    /// <summary>
    /// Position sets the value: ABA is 0 and Eurocode 8, so an entry inserted in the middle shifts
    /// every later one.
    /// </summary>
    public enum Codes
    {
        [Data.StringValue("Iranian Concrete Code (ABA)")]
        ABA,
        [Data.StringValue("Subject 9 (Iranian Construction National Code)")]
        Subject9,
        [Data.StringValue("Subject 9 (1399)")]
        Subject9_99,
        [Data.StringValue("ACI 318-95")]
        ACI95,
        [Data.StringValue("ACI 318-02")]
        ACI02,
        [Data.StringValue("ACI 318-05")]
        ACI05,
        [Data.StringValue("ACI 318-08")]
        ACI08,
        [Data.StringValue("ACI 318-19")]
        ACI19,
        [Data.StringValue("Eurocode")]
        Eurocode,
    }
    public enum EpoxyCoated
    {
        [Data.StringValue("1")]
        UnCoated,
        [Data.StringValue("1.5")]
        ExpoxyWithCoverLessThan3d,
        [Data.StringValue("1.2")]
        Expoxy
    }
    public enum GammaC
    {
        [Data.StringValue("1.5")]
        Persistent,
        [Data.StringValue("1.2")]
        Accidental,
    }
    public enum GammaS
    {
        [Data.StringValue("1.15")]
        Persistent,
        [Data.StringValue("1.0")]
        Accidental
    }
    /// <summary>
    /// Light is 0, so an unset value means Light; every alias equals Light or Normal, and unlike
    /// the other factor enums none carries a StringValue.
    /// </summary>
    public enum LightWeightConcrete
    {
        Light, Normal,
        // The names the codes, forms and Lisp functions use for the same two cases.
        LightWeight = Light, Coarse = Light, LwConcrete = Light, Yes = Light,
        NormalWeightConcrete = Normal, No = Normal
    }
    public enum ReinforcementLocation
    {
        [Data.StringValue("1.3")]
        Top,
        [Data.StringValue("1")]
        Bottom
    }
    namespace ConcreteElements
    {
        public enum ColumnShape
        {
            Square, Rectangle, Circle, NotRectangle
        }
    }
}
