/*
 * Gives ShearWallDimention a constant horizontal-rebar-guide label and a length unit string. The
 * unit is exposed for property-grid editing in the "Unit" category.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallHorBarGuideDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Null from construction until LengthUnit is assigned; the constructor does not touch it.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallHorBarGuideDim() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Horizontal Rebar Guide Dimention"; }
        }
        /// <summary>
        /// Editing goes through LengthUnitConverter because of the TypeConverter attribute.
        /// Assignment performs no validation, so whatever string arrives, null or empty, is kept as
        /// is.
        /// </summary>
        [Editable(true), Category("Unit"), DisplayName("Length"), Description("Edit length unit of entity"), TypeConverter(typeof(LengthUnitConverter))]
        public string LengthUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.m_LengthUnit; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.m_LengthUnit = value; }
        }
        #endregion
    }
}
