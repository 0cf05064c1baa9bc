/*
 * A sealed BeamText for web rebar text that adds a fixed Display name and, through IUnitEntity, an
 * editable length unit.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    #region BeamTextWebBar
    public sealed class BeamTextWebBar : BeamText, IUnitEntity
    {
        public BeamTextWebBar()
        {
        }

        public override string Display => "Beam Web Rebar Text";

        /// <summary>
        /// The UNIT setting reaches this property by its exact name through reflection, so renaming
        /// it breaks reading and writing the unit.
        /// </summary>
        [DisplayName("Length")]
        [Editable(true)]
        [Category("Unit")]
        [Description("Edit length unit of entity")]
        [TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit { get; set; }
    }
    #endregion
}
