/*
 * Specializes ShearWallDimention with an overlap-dimension label and a length unit that a property
 * grid can edit under "Unit".
 */
using System.ComponentModel;
using Autodesk.AutoCAD.DatabaseServices;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.Geometry;
using NorreLia.Data;

namespace NorreLia.Application.Setting
{
    public sealed class WallDimOv : ShearWallDimention, IUnitEntity
    {
        #region Field(s)
        /// <summary>
        /// Null from construction until the LengthUnit setter runs; no initializer exists.
        /// </summary>
        private string m_LengthUnit;
        #endregion

        #region Constructor(s)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WallDimOv() : base() { }   
        #endregion

        #region Propert(y|ies)
        public override string Display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Shear Wall Overlap Dimention"; }
        }
        /// <summary>
        /// Displayed as "Length" and converted through LengthUnitConverter. The setter stores any
        /// value as given, without validation.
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
