/*
 * Adds a section-dimension label and an editable length unit to ShearWallDimention. The alignment
 * behaviour itself comes from SettingAlignedDimension through that base.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Holds the unit string per instance. It is null after construction because neither an
        /// initializer nor the constructor sets it.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecDim() : base() { }    
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Dimention"; }
        }
        /// <summary>
        /// The property grid lists this as "Length" under "Unit" and converts it through
        /// LengthUnitConverter. The setter accepts any value unchanged.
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
