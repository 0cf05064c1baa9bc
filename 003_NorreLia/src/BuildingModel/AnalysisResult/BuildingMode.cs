/*
 * Stores one mode's shape values (three translations and three rotations) at one diaphragm on one
 * story, with no unit conversion.
 */
using UnitsNet;

namespace BuildingModel.AnalysisResult
{
    public class BuildingMode
    {
        public Structure.Story Story { get; set; }
        public Assignments.Diaphragm Diaphragm { get; set; }
        public int Mode { get; set; }
        public double UX { get; set; }
        public double UY { get; set; }
        public double UZ { get; set; }
        public double RX { get; set; }
        public double RY { get; set; }
        public double RZ { get; set; }

        /// <summary>
        /// Leaves every property at its default so values can be set one by one; the other
        /// constructor sets all nine in parameter order.
        /// </summary>
        public BuildingMode() { }

        public BuildingMode(Structure.Story story, Assignments.Diaphragm diaphragm, int mode, double ux, double uy, double uz, double rx, double ry, double rz)
        {
            Story = story;
            Diaphragm = diaphragm;
            Mode = mode;
            UX = ux;
            UY = uy;
            UZ = uz;
            RX = rx;
            RY = ry;
            RZ = rz;
        }
    }
}
