/*
 * Groups the two warning text settings under an abstract BeamWarning, which adds nothing to
 * BeamText but lets code treat both warning kinds as one type. The title and body subclasses
 * differ only in their Display names.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    #region BeamWarning
    public abstract class BeamWarning : BeamText
    {
        public BeamWarning()
        {
        }
    }
    #endregion


    #region BeamTextWarningTitle
    public sealed class BeamTextWarningTitle : BeamWarning
    {
        public BeamTextWarningTitle()
        {
        }

        public override string Display => "Beam Text Warning Title";
    }
    #endregion


    #region BeamTextWarning
    public sealed class BeamTextWarning : BeamWarning
    {
        public BeamTextWarning()
        {
        }

        public override string Display => "Beam Text Warning";
    }
    #endregion
}
