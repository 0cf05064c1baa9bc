/*
 * A sealed BeamText that adds only a fixed Display name; it declares no LengthUnit, so the
 * reflective UNIT setting cannot be used on it.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    #region BeamTextHorizontalScale
    public sealed class BeamTextHorizontalScale : BeamText
    {
        public BeamTextHorizontalScale()
        {
        }

        public override string Display => "Beam Text Horizontal Scale";
    }
    #endregion
}
