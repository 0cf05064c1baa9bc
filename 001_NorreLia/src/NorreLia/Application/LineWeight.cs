/*
 * Line weights whose numeric value is the label's width in hundredths of a millimetre, with each
 * label attached through StringValueAttribute. The values are not contiguous, so casting an
 * integer such as 7 gives no named member and no label.
 */
using NorreLia.Data;

namespace NorreLia.Application
{
	public enum LineWeight
	{
		/// <summary>
		/// The three negative values are modes rather than widths; this label reads ByDefault,
		/// which is not the member name, so a lookup by label and one by enum name give different
		/// text.
		/// </summary>
		[StringValueAttribute("ByDefault")]
		ByLineWeightDefault = -3,
		[StringValueAttribute("ByBlock")]
		ByBlock = -2,
		[StringValueAttribute("ByLayer")]
		ByLayer = -1,
		/// <summary>
		/// Zero is a real width; its label is 0.00 mm, unlike the negative modes.
		/// </summary>
		[StringValueAttribute("0.00 mm")]
		LineWeight000 = 0,
		[StringValueAttribute("0.05 mm")]
		LineWeight005 = 5,
		[StringValueAttribute("0.09 mm")]
		LineWeight009 = 9,
		/// <summary>
		/// The label text follows the hundredths rule: 13 reads 0.13 mm, and the label
		/// says 0.13 mm.
		/// </summary>
		[StringValueAttribute("0.13 mm")]
		LineWeight013 = 13,
		[StringValueAttribute("0.15 mm")]
		LineWeight015 = 15,
		[StringValueAttribute("0.18 mm")]
		LineWeight018 = 18,
		[StringValueAttribute("0.20 mm")]
		LineWeight020 = 20,
		[StringValueAttribute("0.25 mm")]
		LineWeight025 = 25,
		[StringValueAttribute("0.30 mm")]
		LineWeight030 = 30,
		[StringValueAttribute("0.35 mm")]
		LineWeight035 = 35,
		[StringValueAttribute("0.40 mm")]
		LineWeight040 = 40,
		[StringValueAttribute("0.50 mm")]
		LineWeight050 = 50,
		/// <summary>
		/// An uneven step like 53 follows the same rule: 53 hundredths gives the label 0.53 mm.
		/// </summary>
		[StringValueAttribute("0.53 mm")]
		LineWeight053 = 53,
		[StringValueAttribute("0.60 mm")]
		LineWeight060 = 60,
		[StringValueAttribute("0.70 mm")]
		LineWeight070 = 70,
		[StringValueAttribute("0.80 mm")]
		LineWeight080 = 80,
		[StringValueAttribute("0.90 mm")]
		LineWeight090 = 90,
		/// <summary>
		/// From 100 upwards the label shows whole millimetres with two decimals, so 100 is labelled
		/// 1.00 mm.
		/// </summary>
		[StringValueAttribute("1.00 mm")]
		LineWeight100 = 100,
		[StringValueAttribute("1.06 mm")]
		LineWeight106 = 106,
		[StringValueAttribute("1.20 mm")]
		LineWeight120 = 120,
		[StringValueAttribute("1.40 mm")]
		LineWeight140 = 140,
		[StringValueAttribute("1.58 mm")]
		LineWeight158 = 158,
		[StringValueAttribute("2.00 mm")]
		LineWeight200 = 200,
		/// <summary>
		/// 211 is the largest value here; its label 2.11 mm still follows 211 / 100.
		/// </summary>
		[StringValueAttribute("2.11 mm")]
		LineWeight211 = 211
	}
}
