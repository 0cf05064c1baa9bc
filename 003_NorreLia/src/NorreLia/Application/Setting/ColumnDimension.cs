/*
 * Defines the column dimension setting types that carry a length unit, and the converter that
 * limits that unit to "mm", "cm" or "m" when the value is edited through a type-descriptor based
 * editor such as a property grid. Each concrete dimension inherits its behaviour from
 * SettingAlignedDimension, supplies a fixed Display name and adds the same LengthUnit property.
 * The attributes on LengthUnit bind it to LengthUnitConverter and place it under the "Unit"
 * category.
 */
using NorreLia.Data;
using System.ComponentModel;
using TypeConverter = System.ComponentModel.TypeConverter;


namespace NorreLia.Application.Setting
{
    /// <summary>
    /// Builds on StringConverter, so the unit stays a plain string and the converter only changes
    /// which values the editor offers.
    /// </summary>
    public class LengthUnitConverter : System.ComponentModel.StringConverter
    {
        /// <summary>
        /// Returning true tells the editor that a fixed list exists, so it shows a drop-down
        /// instead of a plain text box.
        /// </summary>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
			=> true;
        /// <summary>
        /// Returning true makes the list exclusive, so the editor accepts only the listed units and
        /// no free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
			=> true;
        /// <summary>
        /// A new collection is built on each call, and its order "mm", "cm", "m" is the order the
        /// drop-down shows.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            => new System.ComponentModel.TypeConverter.StandardValuesCollection(new string[] { "mm", "cm", "m" });
    }

    /// <summary>
    /// Groups the column dimensions under one type so code can treat them together; it adds nothing
    /// to SettingAlignedDimension.
    /// </summary>
    public abstract class ColumnDimension : SettingAlignedDimension { }

	public sealed class ColumnOverlapDimension : ColumnDimension, IUnitEntity
	{
		public override string Display { get => "Column Overlap Dimension"; }

		/// <summary>
		/// LengthUnit has no initializer, so it is null and matches none of the three units until
		/// something assigns it.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
		[Editable(true), Category("Unit"), DisplayName("Length"), Description("Edit length unit of entity")]
		public string LengthUnit { get; set; }
	}
	public sealed class ColumnFoundationStirrupDimension : ColumnDimension, IUnitEntity
	{
		public override string Display { get => "Column Foundation Stirrup Dimension"; }

		[System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
		[Editable(true), Category("Unit"), DisplayName("Length"), Description("Edit length unit of entity")]
		public string LengthUnit { get; set; }
	}
	public sealed class ColumnBottomStirrupDimension : ColumnDimension, IUnitEntity
	{
		public override string Display { get => "Column Bottom Stirrup Dimension"; }

		[System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
		[Editable(true), Category("Unit"), DisplayName("Length"), Description("Edit length unit of entity")]
		public string LengthUnit { get; set; }
	}
	public sealed class ColumnTopStirrupDimension : ColumnDimension, IUnitEntity
	{
		public override string Display { get => "Column Top Stirrup Dimension"; }

		[System.ComponentModel.TypeConverter(typeof(LengthUnitConverter))]
		[Editable(true), Category("Unit"), DisplayName("Length"), Description("Edit length unit of entity")]
		public string LengthUnit { get; set; }
	}
}
