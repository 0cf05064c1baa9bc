/*
 * Adds a main-rebar-length label and an editable length unit to StairText. The unit is shown as
 * "Length" under "Unit" in a property grid.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class StairSectionMainRebarLength : StairText, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Per-instance unit string. It has no default, so it reads null until set.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StairSectionMainRebarLength() : base()
        {
        }        
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Stair Section Main Rebar Length"; }
        }

        /// <summary>
        /// Editing goes through LengthUnitConverter via the TypeConverter attribute. The setter
        /// assigns the field directly and performs no checks.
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
