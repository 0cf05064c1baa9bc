/*
 * Holds a load pattern with three force components, three moment components and a position X, Y,
 * Z, and can rescale these nine numbers in place through the shared unit converter.
 */
using BuildingModel.Loads;
using BuildingModel.UnitConvertion;
namespace BuildingModel.AnalysisResult
{
    public class AutoSeismicLoadToStory : IUnitConvertible<AutoSeismicLoadToStory>
    {
        public ILoadPattern LoadCase { get; set; }
        public double FX { get; set; }
        public double FY { get; set; }
        public double FZ { get; set; }
        public double MX { get; set; }
        public double MY { get; set; }
        public double MZ { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        /// <summary>
        /// Leaves LoadCase null and every number at zero until the properties are set.
        /// </summary>
        public AutoSeismicLoadToStory() { }
        public AutoSeismicLoadToStory(ILoadPattern loadCase,
                                      double fx, double fy, double fz,
                                      double mx, double my, double mz,
                                      double x, double y, double z)
        {
            LoadCase = loadCase;
            FX = fx;
            FY = fy;
            FZ = fz;
            MX = mx;
            MY = my;
            MZ = mz;
            X = x;
            Y = y;
            Z = z;
        }
        /// <summary>
        /// Each value is converted by its dimension: FX, FY and FZ as forces (F), MX, MY and MZ as
        /// force times length (LF), and X, Y and Z as lengths (L); LoadCase is untouched. Because
        /// the results overwrite the inputs, a second call converts the already converted values
        /// again.
        /// </summary>
        public void ConvertUnits()
        {
            FX = UnitConverter.Convert(FX, eUnitConvertionFormat.F);
            FY = UnitConverter.Convert(FY, eUnitConvertionFormat.F);
            FZ = UnitConverter.Convert(FZ, eUnitConvertionFormat.F);
            MX = UnitConverter.Convert(MX, eUnitConvertionFormat.LF);
            MY = UnitConverter.Convert(MY, eUnitConvertionFormat.LF);
            MZ = UnitConverter.Convert(MZ, eUnitConvertionFormat.LF);
            X = UnitConverter.Convert(X, eUnitConvertionFormat.L);
            Y = UnitConverter.Convert(Y, eUnitConvertionFormat.L);
            Z = UnitConverter.Convert(Z, eUnitConvertionFormat.L);
        }
    }
}
