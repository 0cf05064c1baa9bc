/*
 * A plain record that pairs a load case and axis with maximum, average and ratio values and a step
 * number and type.
 */
using BuildingModel.Loads;
namespace BuildingModel.AnalysisResult
{
    public class Aj
    {
        public ILoadCase LoadCase { get; set; }
        public eAxis Direction { get; set; }
        public double Maximum { get; set; }
        public double Average { get; set; }
        public double Ratio { get; set; }
        public int StepNumber { get; set; }
        public eStepType StepType { get; set; }
    }
}
