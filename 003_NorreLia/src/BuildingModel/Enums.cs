/*
 * Enumerations shared across the building model, covering analysis, loads, sections, design codes,
 * meshing and report options. Only eCardinalPoint gives its members explicit values. Every other
 * enum numbers its members from zero, so its first member is what a new field or default struct
 * holds. That is why many enums end with Unknown, while eCode, eColumnLateralReinforcement and
 * several overwrite and seismic enums put Unknown first. Several are stored in the structs in
 * Structs.cs and in the model interfaces.
 */
using System;
using System.ComponentModel;

namespace BuildingModel
{
    /// <summary>
    /// An unassigned value reads as Absolute, because Absolute is 0 and Unknown is 2.
    /// </summary>
    public enum eAbsoluteOtRelative { Absolute, Relative, Unknown, }
    public enum eAccelDirection { U1, U2, U3, R1, R2, R3, Unknown }

    public enum eAnalysisType { Eigenvectors, RitzVectors, Unknown }
    public enum eApiReadingFormat { Array, CsvFile, CsvString }

    public enum eAreaSectionType { Wall, Slab, Opening, Deck, Unknown }
    public enum eAreaType { Wall, Floor, Ramp, Opening, Unknown }

    public enum eAutoMeshType { atPoints, atPointsLinesEdges, None }

    public enum eAxis { X, Y, Unknown }

    /// <summary>
    /// There is no Unknown member, so an unassigned value reads as Design100.
    /// </summary>
    public enum eBuildingType { Design100, Design25, Design50, Drift, Period, }
    public enum eBuildingUsageType { Private, Public, }

    /// <summary>
    /// Values are explicit, from 1 to 12, so default(eCardinalPoint) is 0, which matches no member
    /// and is not Unknown. Each Description string can be read through DescriptionAttribute by
    /// reflection as display text, and the number in each name equals its value.
    /// </summary>
    public enum eCardinalPoint
    {
        [Description("Bottom Left (1)")]
        BottomLeft1 = 1,
        [Description("Bottom Center (2)")]
        BottomCenter2 = 2,
        [Description("Bottom Right (3)")]
        BottomRight3 = 3,
        [Description("Middle Left (4)")]
        MiddleLeft4 = 4,
        [Description("Middle Center (5)")]
        MiddleCenter5 = 5,
        [Description("Middle Right (6)")]
        MiddleRight6 = 6,
        [Description("Top Left (7)")]
        TopLeft7 = 7,
        [Description("Top Center (8)")]
        TopCenter8 = 8,
        [Description("Top Right (9)")]
        TopRight9 = 9,
        [Description("Centroid (10)")]
        Centroid10 = 10,
        [Description("Shear Center (11)")]
        ShearCenter11 = 11,
        /// <summary>
        /// Unknown is 12, one past ShearCenter11, the same value eSafeCardinalPoint gives its own
        /// Unknown.
        /// </summary>
        [Description("Unknown")]
        Unknown = 12,
    }

    public enum eCheckDesign { Check, Design, ProgramDetermined, Unknown }

    public enum eClimate { Khoshk, Motadel, Martob }

    public enum eClockDirection { Clockwise, CounterClockwise }

    /// <summary>
    /// Unknown takes 0 here, so each shared code name sits one higher than in eEtabsFrameCode; for
    /// example, ACI99 is 1 here and 0 there.
    /// </summary>
    public enum eCode { Unknown, ACI99, ACI02, ACI05, ACI08, ACI11, ACI14, ACI19, CSA94, CSA04, CSA14 }

    /// <summary>
    /// Unknown is 0, so an unset column value reads as Unknown rather than Ties.
    /// </summary>
    public enum eColumnLateralReinforcement { Unknown, Ties, Spiral }
    public enum eColumnReinfConfig { Rectangular, Circular, Unknown }

    public enum eConsideration { Yes, No, ProgramDetermined, Unknown }

    public enum eCoordinateSystem { Global, Local, Unknown }

    public enum eDampingType { Constant, Interpolated, Proportional, Unknown }

    public enum eDeckSectionType { Filled, Unfilled, SolidSlab, Unknown }

    public enum eDesignType { Concrete, Steel, Unknown }

    public enum eDiaphragmRigidity { Rigid, SemiRigid, Unknown }

    public enum eDLMultiplierOption { ProgramDefault, UserDefined, Unknown }

    public enum eE2kFrameLoadAssignType { UniformForce, UniformMoment, DistributedForce, DistributedMoment, PointMoment, PointForce, Temperature, Unknown }
    public enum eE2kLoadCaseType { LinearStatic, NonLinearStatic, ModalEigen, ModalRitz, ResponseSpectrum, NonlinearStaticStagedConstruction, Unknown }
    public enum eE2kPointLoadAssignType { ForceOrMoment, Temperature, Unknown }
    public enum eE2kShellLoadAssignType { UniformLoadSet, UniformForce, Temperature, Unknown }

    public enum eEccenDirection { X, Y, XP, XN, YP, YN, Unknown }

    public enum eElementTypeSubject9 { Moderate, High, None }
    public enum eEndLengthOffsetFrameSelfWeightOption { Auto, FullLength, ClearLength, Unknown }
    /// <summary>
    /// This is the type of sEndLengthOffsets.AutoFromConnectivity, and Automatic is its zero value.
    /// </summary>
    public enum eOffsetType { Automatic, UserDefined, Unknown }

    public enum eEnvironmentCondition { ModerateA, HighB, HighC, VeryHighD, ExtremelyHighE }

    public enum eEtabsFrameCode { ACI99, ACI02, ACI05, ACI08, ACI11, ACI14, CSA94, CSA04, CSA14, Other }
    /// <summary>
    /// The names repeat those of eEtabsFrameCode in a different order, so the numbers differ: ACI11
    /// is 4 in eEtabsFrameCode and 6 here, and Other is 9 there and 5 here. Map between the two by
    /// name, because a cast of the integer lands on a different member.
    /// </summary>
    public enum eEtabsShearwallCode { ACI99, ACI02, ACI05, ACI08, CSA94, Other, ACI11, ACI14, CSA04, CSA14 }

    /// <summary>
    /// This is held by sFloorMeshingOptions.Type, and Default is also its zero value.
    /// </summary>
    public enum eFloorMeshingType { Default, ForDefinigRigidDiaphragmAndMassOnly, NoAutoMeshing, IntoStructuralElements }

    public enum eForceType { P, M2, M3, T, V2, V3 }

    public enum eFoundationElementType { Slab, Opening, Unknown }
    public enum eFrameCodeACI020508SeismicDesignCategory { Unknown, A, B, C, D, E, F }
    public enum eFrameDesignProcedure { NoDesign, ConcreteFrameDesign, Unknown }
    public enum eFrameOverwriteAciElementType { Unknown, Default, SwaySpecial, SwayIntermediate, SwayOrdinary, NonSway }
    public enum eFrameOverwriteCsa04ElementType { Unknown, Default, Ductile, Moderate, Conventional }
    public enum eFrameOverwriteCsa94ElementType { Unknown, Default, Ductile, Nominal, Ordinary }
    public enum eFrameOverwriteType { ACI, CSA94, CSA04, }
    /// <summary>
    /// Values run from 0 to 3, so I | J equals Both numerically, although the enum has no [Flags]
    /// attribute.
    /// </summary>
    public enum eFrameRelease { None, I, J, Both }
    public enum eFrameShape { Rectangular, Circle, Nonprismatic, AutoSelectList, Unknown }

    /// <summary>
    /// The first six members and their values match eStaticLoadType, from Dead at 0 to Snow at 5.
    /// After Snow the two part ways: Other is 6 here and 8 there.
    /// </summary>
    public enum eGravityLoadType { Dead, Live, Reducible_live, Roof_live, Superimposed_dead, Snow, Other, Unknown }

    public enum eInteriorExterior { Interior, Exterior, Unknown }

    public enum eLeftRight { Left, Right, Unknown }

    public enum eLineType { Column, Beam, Null, Brace, Unknown }
    public enum eLiveLoadReductionApplicationToColumns { ApplyToAxialLoadOnly, ApplyToAllForces, Unknown }
    public enum eLoadCaseInitialCondition { Preset, PDelta, Unknown }
    /// <summary>
    /// Unknown is 3, and LinearAdd, listed after it, is 4.
    /// </summary>
    public enum eLoadCaseType { Static, Spectrum, Combo, Unknown, LinearAdd }

    public enum eLoadCombinationDesignType { ConcreteFrame, SteelFrame, ConcreteWall, Connection, CompositeColumn, Unknown }

    public enum eLoadCombinationModeType { Strength, Deflection, Unknown }

    public enum eLoadCombinationType { ADD, ENVELOPE, ABS, SRSS, Unknown }

    public enum eLoadDirection { Gravity, GlobalX, GlobalY, GravityProj, GlobalXProj, GlobalYProj, Local1, Local2, Local3, Unknown }

    public enum eLoadType { Force, Moment, Unknown }

    public enum eLocalDirection { Dir1, Dir2, Dir3 }

    public enum eMassDefinition { FromSelfAndSpecifiedMass, FromLoads, FromSelfAndSpecifiedMassAndLoads, Unknown }

    public enum eMaterialDesignType { Concrete, Steel, Rebar, None, Masonry, Unknown }
    /// <summary>
    /// This is the type of IMaterial.MaterialType, and Isotropic is its zero value.
    /// </summary>
    public enum eMaterialType { Isotropic, Orthotropic }

    /// <summary>
    /// None, not Unknown, is the zero value.
    /// </summary>
    public enum eMaxMin { None, Max, Min, Unknown }

    public enum eModalCaseType { Eigen, Ritz, Unknown }
    public enum eModalType { Load, Accel, Unknown }
    /// <summary>
    /// None is 3, after UX, UY and RZ, so a fresh value reads as UX.
    /// </summary>
    public enum eModeDirection { UX, UY, RZ, None, }

    public enum eOmegaFactorOption { ProgramDefault, UserDefined, Unknown }
    /// <summary>
    /// This is held in sOutputStations.OutputStationsBy, beside the MinNumberOfStations and
    /// MaxStationSpacing fields of the same names.
    /// </summary>
    public enum eOutputStationsBy { MinNumberOfStations, MaxStationSpacing }

    public enum ePierOverwriteType { General, Simplified, Uniform, Unknown }

    public enum ePierSpandrelOverwriteCsa94SeismicDesignGrade { Unknown, NotApplicable, ProgramCalculated, DuctileFlexuralWall, DuctileCoupledWall, PartiallyCoupledWall, NominalWall, OrdinaryWall }

    public enum ePlane { XY, XZ, YZ }

    public enum eRibDirection { LocalAxis1, LocalAxis2 }

    public enum eRSCaseDirectionalCombination { SRSS, ABS, Unknown }
    public enum eRSCaseModalCombination { CQC, SRSS, ABS, GMC, Unknown }
    public enum eRSDirection { U1, U2, U3, All, Unknown }
    public enum eRSFunctionFromFileDataType { PeriodVsValue, FrequencyVsValue, EmptyString }

    public enum eRebarUnit { in2, cm2, mm2, current, Unknown }
    public enum eRebarPerLengthUnit { in2PerFt, cm2PerM, mm2PerM, current, Unknown }

    public enum eReportChapter { Info, Error, Warning, Recommendation }

    public enum eReportMainNodes { Intro, General, Geometry, Modeling, Analysis, Design, Code, None };
    public enum eReportRowType { Text, Table, PieChart, BarChart, BarChartDouble, LineChart, BarAndLineChart, CircleDiagram }

    public enum eRhoOption { ProgramCalculated, UserDefined, Unknown }

    public enum eSafeBeamDesignOverwriteCoverType { FromSection, FromPreferences, User, Unknown }

    /// <summary>
    /// Implicit numbering makes each value equal the number at the end of its name, from
    /// AxesIntersection0 at 0 to ShearCenter11 at 11, with Unknown at 12. So Centroid10,
    /// ShearCenter11 and Unknown share their values with eCardinalPoint.
    /// </summary>
    public enum eSafeCardinalPoint { AxesIntersection0, BoxCorner1, BoxEdgeMidpoint2, BoxCorner3, BoxEdgeMidpoint4, BoxCenter5, BoxEdgeMidpoint6, BoxCorner7, BoxEdgeMidpoint8, BoxCorner9, Centroid10, ShearCenter11, Unknown }

    public enum eSafeNonlinearOption { None, Tension, Compression, ElastoPlastic, Unknown }

    public enum eSafeSlabDesignStripType { Column, Middle, Unknown }

    public enum eSafeSlabLayer { A, B, Unknown }

    public enum eSafeSlabPropertyType { Slab, Drop, Stiff, Waffle, Ribbed, Mat, Footing, Unknown }

    public enum eSafeSlabType { OneWay, TwoWay, Unknown }

    public enum eSDSectionType { Pier, Frame, Concrete, Unknown }

    public enum eSlabModelingType { ShellThin, ShellThick, Membrane, PlateThin, PlateThick, Layered, Unknown }

    public enum eSpecialSeismicDataDesignCategory { ABC, DEF, Unknown }
    public enum eSpecialSeismicDataLateralForceSystemType { DualSystem, Other, Unknown }

    public enum eStartMiddleEnd { Start, Middle, End, Unknown }

    public enum eStaticLoadType { Dead, Live, Reducible_live, Roof_live, Superimposed_dead, Snow, Seismic, Seismic_drift, Other, Notional, Construction, Wind, Temperature, Unknown }
    public enum eStaticQuakeAutoLoad { USER_COEFF, UBC, USER_LOADS, None, Unknown }
    public enum eStepType { Max, Min, Mode, StepByStep, None, Unknown }
    public enum eStoryPosition { Below, Same, Unknown }

    public enum eSystemType { Khameshi, Dogane }

    public enum eTopBottom { Top, Bottom, Unknown }

    public enum eUBC94SeismicZoneFactorType { PerCode, UserDefined }
    public enum eUBC94TimePeriodType { MethodA, ProgramCalc, UserDefined }

    public enum eUnitConvertionFormat { L, L2, L3, F, LF, F_L, F_L2, F_L3, T, T_L, T_L2 }

    public enum eUserLoadApplyPoint { UserSpecified, CenterOfMass, Unknown }

    public enum eVariation { Linear, Cubic, Parabolic, Unknown }

    /// <summary>
    /// This is stored in sWallMeshingOptions.Type, next to the Nv, Nh and MaxSize fields.
    /// </summary>
    public enum eWallMeshingType { NoSubdivision, MeshNvxNh, ElementsWithMaxSize }
}
