/*
 * Holds a material's elasticity and name as plain settable fields, with no checks.
 */
namespace EccenOpt
{
    public class Material
    {
        double elasticity;
        string name;
        public double Elasticity { get => elasticity; set => elasticity = value; }
        public string Name { get => name; set => name = value; }
    }

}
