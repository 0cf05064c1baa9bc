/*
 * Gives ShearWallDimention the label "Shear Wall Top Stirrup Dimention" and a length unit string
 * that a property grid edits under "Unit".
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class WallStirrUPL0Dim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Starts null, since neither an initializer nor the empty constructor sets it.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WallStirrUPL0Dim() : base() { }
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Top Stirrup Dimention"; }
        }
        /// <summary>
        /// Converted for display and editing by LengthUnitConverter. The setter writes the given
        /// value straight into the field, with no checks.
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
