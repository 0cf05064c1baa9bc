/*
 * Force and length unit pairs, each tagged with a StringValueAttribute label such as "KN, m".
 * Members are numbered implicitly from 0 (N_mm) to 15 (Kip_ft) in declared order, so moving or
 * inserting a member changes any stored integer value. Names join the two units with an
 * underscore, while labels use a comma and a space.
 */
using NorreLia.Data;

namespace NorreLia.Physics
{
	public enum Unit
	{
		[StringValueAttribute("N, mm")]
		N_mm,
		[StringValueAttribute("N, cm")]
		N_cm,
		[StringValueAttribute("N, m")]
		N_m,
		[StringValueAttribute("KN, mm")]
		KN_mm,
		[StringValueAttribute("KN, cm")]
		KN_cm,
		[StringValueAttribute("KN, m")]
		KN_m,
		[StringValueAttribute("Kgf, mm")]
		Kgf_mm,
		[StringValueAttribute("Kgf, cm")]
		Kgf_cm,
		[StringValueAttribute("Kgf, m")]
		Kgf_m,
		[StringValueAttribute("Ton, mm")]
		Ton_mm,
		[StringValueAttribute("Ton, cm")]
		Ton_cm,
		[StringValueAttribute("Ton, m")]
		Ton_m,
		[StringValueAttribute("lb, in")]
		lb_in,
		[StringValueAttribute("lb, ft")]
		lb_ft,
		[StringValueAttribute("Kip, in")]
		Kip_in,
		[StringValueAttribute("Kip, ft")]
		Kip_ft
	}
}
