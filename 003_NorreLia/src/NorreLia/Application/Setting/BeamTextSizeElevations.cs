/*
 * A sealed BeamText that adds only a fixed Display name; with no LengthUnit property, it cannot
 * take the reflective UNIT setting.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    #region BeamTextSizeElevations
    public sealed class BeamTextSizeElevations : BeamText
    {
        public BeamTextSizeElevations()
        {
        }

        public override string Display => "Beam Text Size Elevations";
    }
    #endregion
}
