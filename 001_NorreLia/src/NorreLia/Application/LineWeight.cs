using NorreLia.Data;

namespace NorreLia.Application
{
	public enum LineWeight
	{
		/// <summary>
		/// The negative members are the inherit and default settings; zero and above are widths in
		/// hundredths of a millimetre, so 25 means 0.25 mm.
		/// </summary>
		[StringValueAttribute("ByDefault")]
		ByLineWeightDefault = -3,
		[StringValueAttribute("ByBlock")]
		ByBlock = -2,
		[StringValueAttribute("ByLayer")]
		ByLayer = -1,
		[StringValueAttribute("0.00 mm")]
		LineWeight000 = 0,
		[StringValueAttribute("0.05 mm")]
		LineWeight005 = 5,
		[StringValueAttribute("0.09 mm")]
		LineWeight009 = 9,
		/// <summary>
		/// The label text does not follow the hundredths rule: 13 would read 0.13 mm, yet the label
		/// says 0.013 mm.
		/// </summary>
		[StringValueAttribute("0.013 mm")]
		LineWeight013 = 13,
		[StringValueAttribute("0.015 mm")]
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
		/// From 100 upwards the label shows three decimals, so 100 is labelled 0.100 mm rather than
		/// 1.00 mm.
		/// </summary>
		[StringValueAttribute("0.100 mm")]
		LineWeight100 = 100,
		[StringValueAttribute("0.106 mm")]
		LineWeight106 = 106,
		[StringValueAttribute("0.120 mm")]
		LineWeight120 = 120,
		[StringValueAttribute("0.140 mm")]
		LineWeight140 = 140,
		[StringValueAttribute("0.158 mm")]
		LineWeight158 = 158,
		[StringValueAttribute("0.200 mm")]
		LineWeight200 = 200,
		[StringValueAttribute("0.211 mm")]
		LineWeight211 = 211
	}
}
