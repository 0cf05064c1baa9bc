/*
 * Stores the results for one mode: its direction, period, frequencies, numbering, participation
 * factor and shape values.
 */
using System.Collections.Generic;

namespace BuildingModel.AnalysisResult
{
    public class Mode
    {
        public eModeDirection Direction { get; set; }
        public double Period { get; set; }
        public double Omega { get; set; }
        public double Frequency { get; set; }
        public int NumberEtabs { get; set; }
        public int NumberOfDirection { get; set; }
        public double ParticipationFactor { get; set; }
        public List<double> ShapeMode { get; set; }

        public Mode()
        {
            // ShapeMode starts empty rather than null, so values can be added at once.
            ShapeMode = new List<double>();
        }
    }
}
