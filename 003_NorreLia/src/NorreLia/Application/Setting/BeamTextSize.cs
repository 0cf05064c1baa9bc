/*
 * A sealed BeamText for text size settings that adds a fixed Display name and, through
 * IUnitEntity, an editable length unit.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    #region BeamTextSize
    public sealed class BeamTextSize : BeamText, IUnitEntity
    {
        public BeamTextSize()
        {
        }

        /// <summary>
        /// Looked up by name through reflection for the UNIT setting, so this property must keep
        /// the exact name LengthUnit and stay public.
        /// </summary>
        [Category("Unit")]
        [DisplayName("Length")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Editable(true)]
        public string LengthUnit { get; set; }

        public override string Display => "Beam Text Size";
    }
    #endregion
}
