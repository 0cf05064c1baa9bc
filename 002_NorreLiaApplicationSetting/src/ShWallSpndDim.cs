/*
 * Pairs a constant spandrel-dimension label with an editable length unit string on top of
 * ShearWallDimention. The unit appears in a property grid as "Length" in the "Unit" category.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSpndDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Private unit value. No initializer and an empty constructor mean it reads null until
        /// assigned.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSpndDim() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Spandrel Dimention"; }
        }
        /// <summary>
        /// Conversion between the edited text and this string goes through LengthUnitConverter. The
        /// setter simply overwrites the field, even with null.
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
