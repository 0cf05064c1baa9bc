/*
 * A dimension setting for foundations and slabs that adds a length unit to what
 * SettingAlignedDimension provides, while Display returns the fixed text that names it. LengthUnit
 * is a plain string kept in a field and shown under the Unit category with the title Length.
 * LengthUnitConverter offers its choices, it is marked editable, and nothing checks the value when
 * it is set.
 */
namespace NorreLia.Application.Setting
{
    public sealed class AdvFoundationDimension : SettingAlignedDimension, IUnitEntity
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string lengthUnit;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdvFoundationDimension() { }

        public override string Display
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => "Foundation/Slab Dimention";
        }

        [Data.Editable(true)]
        [System.ComponentModel.Description(Consts.LengthUnitDescription)]
        [System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
        [System.ComponentModel.Category(Consts.Unit)]
        [System.ComponentModel.DisplayName(Consts.Length)]
        public string LengthUnit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => lengthUnit;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => lengthUnit = value;
        }
    }
}
