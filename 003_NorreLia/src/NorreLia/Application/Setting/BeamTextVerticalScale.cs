/*
 * A sealed BeamText that adds only a fixed Display name; it has no LengthUnit, so the UNIT setting
 * does not apply to it.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    #region BeamTextVerticalScale
    public sealed class BeamTextVerticalScale : BeamText
    {
        public BeamTextVerticalScale()
        {
        }
        public override string Display => "Beam Text Vertical Scale";
    }
    #endregion
}
