/*
 * Material subtype that adds Fy and Fu to the inherited properties.
 */
namespace NorreLia.Civil
{
    public sealed class Steel : Material
    {
        #region PROPERTIES

        public double Fy { get; set; }

        public double Fu { get; set; }

        #endregion
    }
}
