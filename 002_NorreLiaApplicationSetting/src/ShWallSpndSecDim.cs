/*
 * Adds a spandrel-section label and a length unit string to ShearWallDimention. The unit is
 * exposed for property-grid editing in a "Unit" category.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSpndSecDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Stays null after construction until LengthUnit is set; nothing else writes it.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSpndSecDim() : base() { }    
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Spandrel Section Dimention"; }
        }
        /// <summary>
        /// The grid edits this through LengthUnitConverter, named in the TypeConverter attribute.
        /// The setter stores whatever it gets, with no validation or normalisation.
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
