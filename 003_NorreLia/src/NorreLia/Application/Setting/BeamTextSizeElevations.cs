using NorreLia.Application.Data;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using NorreLia.Data.Converter;

namespace NorreLia.Application.Setting
{
    #region BeamTextSizeElevations
    /// <summary>
    /// Size label for elevations; unlike BeamTextSize it has no LengthUnit property.
    /// </summary>
    public sealed class BeamTextSizeElevations : BeamText
    {
        public BeamTextSizeElevations()
        {
        }

        public override string Display => "Beam Text Size Elevations";
    }
    #endregion
}
