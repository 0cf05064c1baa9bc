/*
 * Adds a foundation-dimension label and a per-instance length unit string to ShearWallDimention.
 * The unit is editable in a property grid's "Unit" category.
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class WallFoundDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Holds the unit text. It stays null until assigned, because the constructor is empty.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WallFoundDim() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Foundation Dimention"; }
        }
        /// <summary>
        /// The TypeConverter attribute sends grid edits through LengthUnitConverter. Assignment
        /// accepts anything, null included, and overwrites the previous value.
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
