/*
 * A sealed BeamText for elevation labels that adds a fixed Display name and, through IUnitEntity,
 * an editable length unit.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    #region BeamTextElevation
    public sealed class BeamTextElevation : BeamText, IUnitEntity
    {
        public BeamTextElevation()
        {
        }

        public override string Display => "Beam Text Elevation";

        /// <summary>
        /// CommonSetting's UNIT getter and setter find this property by the literal name LengthUnit
        /// through reflection, so the name must stay as it is.
        /// </summary>
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [Category("Unit")]
        [DisplayName("Length")]
        [Editable(true)]
        public string LengthUnit { get; set; }
    }
    #endregion
}
