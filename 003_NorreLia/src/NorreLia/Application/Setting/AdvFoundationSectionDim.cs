/*
 * A section dimension setting for foundations and slabs that adds a length unit to
 * SettingAlignedDimension, while Display returns the fixed text that names it. LengthUnit simply
 * stores and returns a string field, with no check on set.
 */
namespace NorreLia.Application.Setting
{
    public sealed class AdvFoundationSectionDim : SettingAlignedDimension, IUnitEntity
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string lengthUnit;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvFoundationSectionDim() { }

        public override string Display
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => "Foundation/Slab Section Dimention";
        }

        /// <summary>
        /// These attributes place the property under Unit with the title Length, take its choices
        /// from LengthUnitConverter, mark it editable and give it the shared length unit
        /// description.
        /// </summary>
        [System.ComponentModel.Category(Consts.Unit)]
        [System.ComponentModel.DisplayName(Consts.Length)]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [Data.Editable(true)]
        [System.ComponentModel.Description(Consts.LengthUnitDescription)]
        public string LengthUnit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => lengthUnit;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => lengthUnit = value;
        }
    }
}
