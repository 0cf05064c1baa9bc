/*
 * Holds three mass values named UX, UY and RZ; the parameterless constructor sets all three to
 * zero, and the other takes them in that order.
 */
namespace BuildingModel.AnalysisResult
{
    public class AssembledMass
    {
        public double UX { get; set; }
        public double UY { get; set; }
        public double RZ { get; set; }
        public AssembledMass()
        {
            UX = 0;
            UY = 0;
            RZ = 0;
        }
        public AssembledMass(double ux, double uy, double rz)
        {
            UX = ux;
            UY = uy;
            RZ = rz;
        }
    }
}
