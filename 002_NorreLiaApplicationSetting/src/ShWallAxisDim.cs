/*
 * Specializes ShearWallDimention with a constant Display label and an editable length unit string,
 * which a property grid shows under the "Unit" category.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallAxisDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Backing store for LengthUnit. With no initializer and an empty constructor, it stays
        /// null until the setter runs.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallAxisDim() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Axis Dimention"; }
        }

        /// <summary>
        /// The TypeConverter attribute sends property-grid editing through LengthUnitConverter. The
        /// setter itself stores any string, null included, without checking it.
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
