/*
 * A sealed BeamText for torsional rebar text that adds a fixed Display name and, through
 * IUnitEntity, an editable length unit.
 */
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using NorreLia.Data;
using System.ComponentModel;

namespace NorreLia.Application.Setting
{
    #region BeamTextTorBar
    public sealed class BeamTextTorBar : BeamText, IUnitEntity
    {
        public BeamTextTorBar()
        {
        }

        public override string Display => "Beam Torsional Rebar Text";

        /// <summary>
        /// CommonSetting reaches this property only by the literal name LengthUnit through
        /// reflection, so it must keep that name and stay public.
        /// </summary>
        [Category("Unit")]
        [TypeConverter(typeof(LengthUnitConverter))]
        [Description("Edit length unit of entity")]
        [Editable(true)]
        [DisplayName("Length")]
        public string LengthUnit { get; set; }
    }
    #endregion
}
