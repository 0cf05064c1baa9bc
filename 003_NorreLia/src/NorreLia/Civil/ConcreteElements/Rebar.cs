/*
 * Single bar holding a concrete object and a radius; the diameter is always twice the radius, so
 * 0.01 reads as 0.02.
 */
namespace NorreLia.Civil.ConcreteElements
{
    public class Rebar
    {
        public Rebar()
        {
            Concrete = new Concrete();
        }
        public Concrete Concrete { get; set; }
        public double Radius { get; set; }
        public double Diameter
        {
            get
            {
                return Radius * 2;
            }
        }
    }
}
