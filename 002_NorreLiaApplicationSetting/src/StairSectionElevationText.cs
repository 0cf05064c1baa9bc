/*
 * Extends StairText with a constant elevation-text label and a length unit string, which a
 * property grid edits under the "Unit" category.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class StairSectionElevationText : StairText, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Null until LengthUnit is assigned, because the constructor leaves it untouched.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StairSectionElevationText() : base()
        {
        }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Stair Section Elevation Text"; }
        }

        /// <summary>
        /// The TypeConverter attribute has grids convert values through LengthUnitConverter. The
        /// setter keeps any string given, including null or an empty string.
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
