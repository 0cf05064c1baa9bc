/*
 * A sealed BeamText for stirrup labels that adds a fixed Display name and, through IUnitEntity, an
 * editable length unit.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    #region BeamStirrupText
    public sealed class BeamStirrupText : BeamText, IUnitEntity
    {
        public BeamStirrupText()
        {
        }

        public override string Display => "Beam Stirrup Text";

        /// <summary>
        /// The UNIT setting in CommonSetting reads and writes this property by its exact name
        /// through reflection, so renaming it breaks that lookup.
        /// </summary>
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        [Editable(true)]
        [DisplayName("Length")]
        public string LengthUnit { get; set; }
    }
    #endregion
}
