/*
 * Hatch styles, each tagged with a StringValue label equal to its name.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
	public enum HatchStyle
	{
		[StringValueAttribute("Normal")]
		Normal,
		[StringValueAttribute("Outer")]
		Outer,
		[StringValueAttribute("Ignore")]
		Ignore
	}
}
