using BuildingModel.UnitConvertion;

namespace BuildingModel
{
    /// <summary>
    /// Stiffness, mass and weight multipliers of a shell: membrane (F), bending (M), shear (V).
    /// </summary>
    public struct sAreaPropertyModifiers
    {
        public double F11;
        public double F22;
        public double F12;
        public double M11;
        public double M22;
        public double M12;
        public double V13;
        public double V23;
        public double Mass;
        public double Weight;
    }

    /// <summary>
    /// Section property multipliers of a frame member.
    /// </summary>
    public struct sFramePropertyModifiers
    {
        public double Area;
        public double As2;
        public double As3;
        public double Torsion;
        public double I22;
        public double I33;
        public double Mass;
        public double Weight;
    }

    /// <summary>
    /// Tension and compression limits of a frame member; a limit marked not applicable is not
    /// enforced.
    /// </summary>
    public struct sTCLimits
    {
        public bool TensionLimitNotApplicable;
        public double TensionLimitValue;
        public bool CompressionLimitNotApplicable;
        public double CompressionLimitValue;
    }

    /// <summary>
    /// Cardinal point, mirroring and end offsets (in the given coordinate system) of a frame
    /// member's section.
    /// </summary>
    public struct sInsertionPoint
    {
        public eCardinalPoint CardinalPoint;
        public eCoordinateSystem CoordinateSystem;
        public bool MirrorAboutLocal2;
        public bool MirrorAboutLocal3;
        public bool DoNotTransformFrameStiffness;
        public double XI;
        public double YI;
        public double ZI;
        public double XJ;
        public double YJ;
        public double ZJ;
    }

    /// <summary>
    /// Releases of a frame member's six end forces at its start (I) and end (J), each with the
    /// partial-fixity stiffness kept when released.
    /// </summary>
    public struct sEndReleases
    {
        public bool AxialReleaseStart;
        public bool AxialReleaseEnd;
        public double AxialStiffnessStart;
        public double AxialStiffnessEnd;
        public bool Shear2ReleaseStart;
        public bool Shear2ReleaseEnd;
        public double Shear2MajorStiffnessStart;
        public double Shear2MajorStiffnessEnd;
        public bool Shear3ReleaseStart;
        public bool Shear3ReleaseEnd;
        public double Shear3MinorStiffnessStart;
        public double Shear3MinorStiffnessEnd;
        public bool TorsionReleaseStart;
        public bool TorsionReleaseEnd;
        public double TorsionStiffnessStart;
        public double TorsionStiffnessEnd;
        public bool Moment22ReleaseStart;
        public bool Moment22ReleaseEnd;
        public double Moment22MinorStiffnessStart;
        public double Moment22MinorStiffnessEnd;
        public bool Moment33ReleaseStart;
        public bool Moment33ReleaseEnd;
        public double Moment33MajorStiffnessStart;
        public double Moment33MajorStiffnessEnd;
    }

    /// <summary>
    /// One leg of a checked pier: its end coordinates, boundary zones, stresses and compression
    /// depths at its left and right ends. A class, so ConvertUnits through a list changes the
    /// leg held there.
    /// </summary>
    public class sPierLeg
    {
        public string Title;
        public double X1;
        public double Y1;
        public double X2;
        public double Y2;
        public double ShearAv;
        public double StressCompLeft;
        public double StressCompRight;
        public double StressLimitLeft;
        public double StressLimitRight;
        public double CDepthLeft;
        public double CDepthRight;
        public double CLimitLeft;
        public double CLimitRight;
        public double BZoneLeft;
        public double BZoneRight;
        public string WarningMessage;
        public string ErrorMessage;

        public void ConvertUnits()
        {
            X1 = UnitConverter.Convert(X1, eUnitConvertionFormat.L);
            Y1 = UnitConverter.Convert(Y1, eUnitConvertionFormat.L);
            X2 = UnitConverter.Convert(X2, eUnitConvertionFormat.L);
            Y2 = UnitConverter.Convert(Y2, eUnitConvertionFormat.L);
            ShearAv = UnitConverter.Convert(ShearAv, eUnitConvertionFormat.L);
            StressCompLeft = UnitConverter.Convert(StressCompLeft, eUnitConvertionFormat.F_L2);
            StressCompRight = UnitConverter.Convert(StressCompRight, eUnitConvertionFormat.F_L2);
            StressLimitLeft = UnitConverter.Convert(StressLimitLeft, eUnitConvertionFormat.F_L2);
            StressLimitRight = UnitConverter.Convert(StressLimitRight, eUnitConvertionFormat.F_L2);
            CDepthLeft = UnitConverter.Convert(CDepthLeft, eUnitConvertionFormat.L);
            CDepthRight = UnitConverter.Convert(CDepthRight, eUnitConvertionFormat.L);
            CLimitLeft = UnitConverter.Convert(CLimitLeft, eUnitConvertionFormat.L);
            CLimitRight = UnitConverter.Convert(CLimitRight, eUnitConvertionFormat.L);
            BZoneLeft = UnitConverter.Convert(BZoneLeft, eUnitConvertionFormat.L);
            BZoneRight = UnitConverter.Convert(BZoneRight, eUnitConvertionFormat.L);
        }
    }

    /// <summary>
    /// A user seismic load applied to one diaphragm of one story, at point (X, Y). A class, so
    /// ConvertUnits through a list changes the load held there.
    /// </summary>
    public class sLoadOnDiaphragm
    {
        public string Story;
        public string Diaphragm;
        public double FX;
        public double FY;
        public double MZ;
        public double X;
        public double Y;

        public void ConvertUnits()
        {
            FX = UnitConverter.Convert(FX, eUnitConvertionFormat.F);
            FY = UnitConverter.Convert(FY, eUnitConvertionFormat.F);
            MZ = UnitConverter.Convert(MZ, eUnitConvertionFormat.LF);
            X = UnitConverter.Convert(X, eUnitConvertionFormat.L);
            Y = UnitConverter.Convert(Y, eUnitConvertionFormat.L);
        }
    }
}
