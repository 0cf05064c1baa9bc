/*
 * Stores material values for a spandrel section: Weight, YeildStress, RuptureStress, Elasticity
 * and a Type string. The density field has no property. The Type constructor sets only the type,
 * leaving the numbers at zero.
 */
namespace NorreLia.Spandrel
{
    class SecMaterial
    {
        int density;
        double weight;
        double yeildStress;
        double ruptureStress;
        double elasticity;
        string type;
        public SecMaterial()
        {

        }
        public SecMaterial(string Type)
        {
            type = Type;
        }
        public double Weight { get { return weight; } set { this.weight = value; } }
        public double YeildStress { get { return yeildStress; } set { this.yeildStress = value; } }
        public double RuptureStress { get { return ruptureStress; } set { this.ruptureStress = value; } }
        public double Elasticity { get { return elasticity; } set { this.elasticity = value; } }
        public string Type { get { return type; } set { this.type = value; } }

    }
}
