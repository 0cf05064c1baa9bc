/*
 * General material with name, modulus, density and Poisson values, plus a mass derived from
 * density.
 */
namespace NorreLia.Civil
{
    public class Material
    {
        #region CONSTRUCTORS

        public Material()
        {
            this.Name = string.Empty;
        }

        #endregion

        #region PROPERTIES

        public string Name { get; set; }

        public double Module { get; set; }

        public double Density { get; set; }

        public double Mass
        {
            // Density divided by 9.81 gravity; e.g. 24 gives about 2.4465.
            get { return this.Density / 9.81; }
        }

        public double Poisson { get; set; }

        #endregion

    }
}
