/*
 * Extends ShearWallDimention with a section-thickness label and a per-instance length unit. The
 * unit can be edited in a property grid under "Unit".
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class ShWallSecThickDim : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Starts out null, since nothing sets it before the first LengthUnit assignment.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShWallSecThickDim() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Section Thick Dimention"; }
        }
        /// <summary>
        /// The TypeConverter attribute makes property grids parse and show this value through
        /// LengthUnitConverter. The setter does no range or format check, so invalid strings are
        /// stored too.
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
