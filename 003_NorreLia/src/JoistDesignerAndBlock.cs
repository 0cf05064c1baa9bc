/*
 * Sizes reinforcement for a ribbed floor joist from a settings dictionary. The constructor reads
 * bar sizes from Data; GenerateBaseJoist builds a joist's geometry and loads, and the caller must
 * store it in BaseJoist before calling Design. Design tries main and added bar pairs, keeps the
 * lightest usable joist, and then picks top, negative, tie beam and stirrup bars for it. Problems
 * are reported through the joist's Error value rather than by exceptions.
 */
using System;using System.Collections.Generic;using System.Diagnostics;using System.Diagnostics.CodeAnalysis;using System.Linq;using System.Runtime.CompilerServices;using System.Runtime.Serialization;using NorreLia.Application;using NorreLia.Civil;using NorreLia.Common;using NorreLia.Data;using NorreLia.IO;namespace NorreLia.Joist
{public class Block{public Concrete Concrete;public double Length, Width, Height, Weight;[MethodImpl(MethodImplOptions.NoInlining)]public Block(){Concrete = new Concrete();}
}
/// <summary>
/// Holds the bar tables read from Data, and the base joist whose main and added bars are
/// overwritten on each trial.
/// </summary>
public class Designer
{public bool UseDoubleJoistAutomatic;
/// <summary>
/// When set, any base joist at least this long is always designed as a double joist.
/// </summary>
public double? MinSpanToUseDoubleJoist;
/// <summary>
/// Forces every trial into double mode.
/// </summary>
internal bool TemporaryUseDoubleJoist;
public Block Block;
public Concrete Concrete;
public List<Rebar> Mainbars, Addedbars, TieRebars, StirrupRebars;
public double[] TopSizes, NegativeSizes;
public readonly Dictionary<string, object> Data;
[MethodImpl(MethodImplOptions.NoInlining)]
public Designer(Dictionary<string, object> data)
{
	UseDoubleJoistAutomatic = false;
	TemporaryUseDoubleJoist = false;
	Data = data;
	setting();
}
[MethodImpl(MethodImplOptions.NoInlining)]
void setting()
{
	if (Data.Keys.Contains("UseDoubleJoistAutomatic"))
	UseDoubleJoistAutomatic = (bool)Data["UseDoubleJoistAutomatic"];
	if (Data.Keys.Contains("MinSpanToUseDoubleJoist"))
	MinSpanToUseDoubleJoist = Convert.ToDouble(Data["MinSpanToUseDoubleJoist"]);
	var steel = new Steel();steel.Fy = Convert.ToDouble(Data["Fy"]);
	steel.Module = Convert.ToDouble(Data["SteelModule"]);
	var mainbars = Data["Main"] as double[];
	var addedbars = Data["Added"] as double[];
	var addList = addedbars.ToList();
	// Makes sure trials without an added bar come first, so {8,10} becomes {0,8,10}, {0,8} is left
	// unchanged, and an empty array becomes {0}.
	if (addedbars.Length == 0 || addedbars[0] != 0) addList.Insert(0, 0d);
	addedbars = addList.ToArray();
	var topbars = Data["Top"] as double[];
	var negbars = Data["Negative"] as double[];
	var tiebars = Data["Tie"] as double[];
	var stirrupbars = Data["Stirrup"] as double[];
	Mainbars = Rebar.Generate(steel, mainbars);
	Addedbars = Rebar.Generate(steel, addedbars);TieRebars = Rebar.Generate(steel, tiebars);
	StirrupRebars = Rebar.Generate(steel, stirrupbars);
	TopSizes = topbars;
	NegativeSizes = negbars;
}
public Joist BaseJoist { get; set; }
[MethodImpl(MethodImplOptions.NoInlining)]
public Joist Design()
{
	var designed = DesignedJoist();
	// Detail bars are only chosen when the main design passed or failed only on deflection; any
	// other error is returned without detailing.
	if (designed.Error == JoistError.NoError || designed.Error == JoistError.DeflectOver)
	{
		DesignTopbar(ref designed);
		DesignNegativebar(ref designed);
		DesignTieBeam(ref designed);
		DesignStirrup(ref designed);
	}
	return designed;
}
[MethodImpl(MethodImplOptions.NoInlining)]
Joist Optimize(List<Joist> joists)
{
	// Throws on an empty list, so callers check the count first. When weights tie, the earliest
	// joist in list order wins.
	double minWeight = joists.Min(joist => joist.MainBarAddedbarWeight);
	var tempJoists = joists.Where(joist => joist.MainBarAddedbarWeight == minWeight);
	return tempJoists.First();
}
[MethodImpl(MethodImplOptions.NoInlining)]
Joist DesignedJoist()
{
	var joists = designJoists();
	// joists[0] is null only when Mainbars was empty, because no trial ever ran. In that case a
	// Mainbar error joist with a zero-length line is returned.
	if (joists.Count > 0 && joists[0] != null)
	{
		var designed = Optimize(joists);
		return designed;
	}
	else
	{
		var designed=new Joist();
		designed.Error = JoistError.Mainbar;
		designed.Line = new Line(new Point(0, 0), new Point(0, 0));
		return designed;
	}
}
[MethodImpl(MethodImplOptions.NoInlining)]
void DesignTopbar(ref Joist designedJoist)
{
	foreach (var topSize in TopSizes)
	{
		// Takes the first size in TopSizes order that is at least the required diameter, so
		// ascending tables give the smallest adequate bar.
		if (topSize >= designedJoist.TopBarDiameter)
		{
			var bar = new Rebar();bar.Diameter = topSize;
			bar.Line = new Line(designedJoist.Line.StartPoint, designedJoist.Line.EndPoint);
			designedJoist.Topbar = bar;
			break;
		}
	}
	// If no size qualified, Topbar stays unset and the joist is flagged.
	if (designedJoist.Topbar == null) designedJoist.Error = JoistError.Top;
}
[MethodImpl(MethodImplOptions.NoInlining)]
void DesignNegativebar(ref Joist designedJoist)
{
	foreach (var negSize in NegativeSizes)
	{
		if (negSize >= designedJoist.NegativebarDiameter)
		{
			var bar = new Rebar();bar.Diameter = negSize;
			designedJoist.Negativebar = bar;
			// The negative bar is drawn from the origin along x for its computed length, not on
			// the joist line.
			designedJoist.Negativebar.Line = new Line(new Point(0, 0), new Point(designedJoist.NegativebarLength, 0));
			break;
		}
	}
	if (designedJoist.Negativebar == null) designedJoist.Error = JoistError.Negative;
}
[MethodImpl(MethodImplOptions.NoInlining)]
void DesignTieBeam(ref Joist designedJoist)
{
	var validTiebeams = new List<TieBeam>();
	// Runs for 2 and then 4 bars. For each count, only the first passing bar is kept, and the
	// lighter of the two candidates wins; on a tie, the 2-bar option wins.
	for (int n = 2; n <= 4; n += 2)
	{
		foreach (var bar in TieRebars)
		{
			var tempTieBeam = designedJoist.TieBeam;tempTieBeam.Rebar = bar;tempTieBeam.NumberOfRebar = n;
			if (tempTieBeam.Check())
			{
				var tieBeam = new TieBeam(tempTieBeam.Joist);
				tieBeam.NumberOfRebar = n;
				tieBeam.Rebar = bar;
				tieBeam.Rebar.Line = new Line(new Point(0, 0), new Point(1, 0));
				validTiebeams.Add(tieBeam);
				break;
			}
		}
	}
	if (validTiebeams.Count > 0)
	{
		var minTieBeamWeight = validTiebeams.Min(p => p.RebarWeight);
		var conditionTieBeams = validTiebeams.Where(p => p.RebarWeight == minTieBeamWeight);
		var designedTieBeam = conditionTieBeams.First();
		designedJoist.TieBeam = designedTieBeam;
	}
	// Flags a tie beam that needs bars but has a zero diameter, which happens when no candidate
	// passed.
	if (designedJoist.TieBeam.Number > 0 && designedJoist.TieBeam.Rebar.Diameter == 0)
	designedJoist.Error = JoistError.Tiebeam;
}
[MethodImpl(MethodImplOptions.NoInlining)]
void DesignStirrup(ref Joist designedJoist)
{
	var validStirrups = new List<Stirrup>();
	foreach (var bar in StirrupRebars)
	{
		// Every stirrup size is tried with two legs, and all passing ones are compared by weight.
		var tempStirup = designedJoist.Stirrup;tempStirup.Rebar = bar;tempStirup.Number = 2;
		if (tempStirup.Check())
		{
			var stirrup = new Stirrup(tempStirup.Joist);
			stirrup.Number = tempStirup.Number;
			stirrup.Rebar = bar;
			validStirrups.Add(stirrup);
		}
	}
	if (validStirrups.Count > 0)
	{
		var minStirrupWeight = validStirrups.Min(p => p.Weight);
		var conditionStirrups = validStirrups.Where(p => p.Weight == minStirrupWeight);
		var designedStirrup = conditionStirrups.First();
		designedJoist.Stirrup = designedStirrup;
	}
	else
	{
		designedJoist.Error = JoistError.Stirrup;
	}
}
[MethodImpl(MethodImplOptions.NoInlining)]
List<Joist> designJoists()
{
	var validJoists = new List<Joist>();
	var invalidJoistsNoMainbar = new List<Joist>();
	Joist designedJoist = null;
	// For each added bar, main bars are tried in list order and the first passing one is kept.
	// Failures caused by something other than the main bar are saved as fallbacks.
	foreach (var added in Addedbars)
{
	foreach (var main in Mainbars)
			{
				designedJoist = designSingleJoist(main, added, false);
		if (designedJoist.Error == JoistError.NoError)
		{
			validJoists.Add(designedJoist);
			break;
		}
		else if (designedJoist.Error != JoistError.Mainbar)
		{
			invalidJoistsNoMainbar.Add(designedJoist);
		}
				}
}
// Double joists are only tried automatically when no single joist passed.
if (validJoists.Count == 0 && UseDoubleJoistAutomatic)
{
	foreach (var added in Addedbars)
		{
		foreach (var main in Mainbars)
			{
			designedJoist = designSingleJoist(main, added, true);
			if (designedJoist.Error == JoistError.NoError)
		{
			validJoists.Add(designedJoist);
			break;
		}
		else if (designedJoist.Error != JoistError.Mainbar)
		{
			invalidJoistsNoMainbar.Add(designedJoist);
		}
				}
		}
}
// With no passing joist, the lightest fallback is used; otherwise the last trial joist is
// returned, which is null if no trial ran.
if (validJoists.Count == 0)
{
	if (invalidJoistsNoMainbar.Count > 0)
		designedJoist = Optimize(invalidJoistsNoMainbar);
	validJoists.Add(designedJoist);
}
return validJoists;
}
[MethodImpl(MethodImplOptions.NoInlining)]
Joist designSingleJoist(Rebar mainBar, Rebar addedBar, bool useDouble)
{
	var baseJoist = BaseJoist;
	// The useDouble argument is overridden by the temporary flag or by the span rule. For example,
	// with MinSpanToUseDoubleJoist 5 and length 6, the joist becomes double.
	if (TemporaryUseDoubleJoist || (MinSpanToUseDoubleJoist != null && baseJoist.Length >= MinSpanToUseDoubleJoist)) useDouble = true;
	baseJoist.Mainbar = mainBar;
	baseJoist.Addedbar = addedBar;
	var joist = new Joist();
	joist.DoubleJoist = useDouble;
	// A double joist gets twice the base width, so 0.1 becomes 0.2.
	joist.Width = useDouble ? baseJoist.Width * 2 : baseJoist.Width;
	joist.Line = baseJoist.Line;
	joist.Body = baseJoist.Body;
	joist.C = baseJoist.C;
	joist.DeadLoad = baseJoist.DeadLoad;
	joist.LiveLoad = baseJoist.LiveLoad;
	joist.Fi = baseJoist.Fi;
	joist.EpC = baseJoist.EpC;
	joist.Block = baseJoist.Block;
	joist.Hr = baseJoist.Hr;
	joist.Tc = baseJoist.Tc;
	joist.AddedReduction = baseJoist.AddedReduction;
	joist.MainExtend = baseJoist.MainExtend;
	joist.AllowLongTermDeflectOver = baseJoist.AllowLongTermDeflectOver;
	joist.NegativebarLengthRound = Convert.ToDouble(Data["NegativeLengthRound"]);
	joist.StirrupStepRound = Convert.ToDouble(Data["StirrupStepRound"]);
	joist.MinimumDepthCodeParameter = Convert.ToDouble(Data["MinimumDepthCodeParameter"]);
	joist.CalculateQlongTerm = Data["CalculateLongTermDeflect"].ToBoolean();
	joist.FlexuralCoff = Convert.ToDouble(Data["FlexuralCoff"]);
	// The trial joist gets clones of the bars, so later changes to its bars do not touch the
	// shared Rebar lists.
	joist.Mainbar = mainBar.Clone();
	var temAtedBar = addedBar.Clone();
	joist.Addedbar = temAtedBar;
	// Callers judge the trial by its Error value, not by the returned message.
	var msg = joist.Check();
	return joist;
}
[MethodImpl(MethodImplOptions.NoInlining)]
public Joist GenerateBaseJoist(object lengthOrLine, bool fromModelMode = false)
{
	var block = new Block();block.Width = Convert.ToDouble(Data["BlockWidth"]);block.Length = Convert.ToDouble(Data["BlockLength"]);
	var concrete = new Concrete();concrete.F_c = Convert.ToDouble(Data["F_c"]);
	// Density takes precedence over FloorW. If neither key is present, the Concrete default stays.
	if (Data.Keys.Contains("Density"))
	{
		concrete.Density = Convert.ToDouble(Data["Density"]);
	}
	else if (Data.Keys.Contains("FloorW"))
	{
		concrete.Density = Convert.ToDouble(Data["FloorW"]);
	}
	var baseJoist = new Joist();
	baseJoist.Width = Convert.ToDouble(Data["Width"]);
	baseJoist.AllowLongTermDeflectOver = Convert.ToDouble(Data["AllowLongTermDeflectOver"]);
	// A boxed double becomes a line of that length along x from the origin. Any other type is cast
	// with as Line, so a non-Line value gives a null line.
	baseJoist.Line = lengthOrLine.GetType() == typeof(Double) ? new Line(new Point(0, 0), new Point((double)lengthOrLine, 0)) : lengthOrLine as Line;
	baseJoist.Body = concrete;
	baseJoist.C = Convert.ToDouble(Data["C"]);
	baseJoist.LiveLoad = Convert.ToDouble(Data["LiveLoad"]);
	baseJoist.Fi = Convert.ToDouble(Data["Fi"]);
	baseJoist.EpC = Convert.ToDouble(Data["EpC"]);
	baseJoist.Block = block;
	baseJoist.Hr = Convert.ToDouble(Data["Hr"]);
	baseJoist.Tc = Convert.ToDouble(Data["Tc"]);
	baseJoist.DeadLoad = Convert.ToDouble(Data["DeadLoad"]);
	if (fromModelMode)
	{
		double superImposedDeadLoadFromSap2000 = Data.Keys.Contains("SuperDeadLoad") ? Convert.ToDouble(Data["SuperDeadLoad"]) : 0;
		// Model mode adds the optional SuperDeadLoad (0 when absent) and the deck weight to the
		// dead load.
		baseJoist.DeadLoad += superImposedDeadLoadFromSap2000 + baseJoist.DeckWeightForModel;
	}
	baseJoist.AddedReduction = Convert.ToDouble(Data["AddedReduction"]);
	baseJoist.MainExtend = Convert.ToDouble(Data["MainExtend"]);
	return baseJoist;
}
}
}
