/*
 * Gives ShearWallDimention the label "Shear Wall Bottom Stirrup Dimention" and an editable length
 * unit string, shown in a property grid under "Unit".
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class WallStirrDNL0Dim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Unit value for this dimension, null after construction until LengthUnit is set.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WallStirrDNL0Dim() : base() { }  
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Bottom Stirrup Dimention"; }
        }
        /// <summary>
        /// Editing passes through LengthUnitConverter, named in the TypeConverter attribute. The
        /// setter neither validates nor normalises, so any string, or null, is kept.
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
