/*
 * Contract for code calculations: DevelopmentLength and SpliceLength share one signature, and
 * BeamDesign takes mu with strengths and section sizes.
 */
namespace NorreLia.Common.Code
{
public interface ICode
{
    double DevelopmentLength(double db, double fc, double fy, double cover, double bottomCover);
    double SpliceLength(double db, double fc, double fy, double cover, double bottomCover);
    double BeamDesign(double mu,
    double fc, double fy, double width, double height, double cover);
}
}
