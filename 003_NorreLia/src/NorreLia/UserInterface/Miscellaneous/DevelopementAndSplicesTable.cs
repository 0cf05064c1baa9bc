/*
 * Builds a table of computed bar lengths, one row per rebar definition, and publishes it as
 * Options.CustomDevAndSpliceTable. Each row comes from AddRow, which reads the design settings
 * from Options.Parameters, builds a top-location and a bottom-location MyRebar, and takes the
 * bottom bar's Ld and Overlap and the top bar's Ld, Overlap, Ldh and Hook. The parameterless
 * GenerateTable computes a row for every entry of MyRebar.RebarDefinitions. The list overload
 * loads stored rows instead, after UpgradeSourceList has appended computed rows for definitions
 * not yet stored and saved the list back to the parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using NorreLia.Civil;
using NorreLia.Data;

namespace NorreLia.UserInterface.Miscellaneous
{
	public class DevelopementAndSplicesTable
	{
		private Values barslist;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DevelopementAndSplicesTable()
		{
			barslist = Options.Parameters["barscat"] as Values;
		}

		/// <summary>
		/// Defines the eight columns in the order AddRow and GenerateTable(List) pass their values:
		/// label, size, the bottom pair, the top pair, Ldh and Hook. Rows are added by position, so
		/// reordering columns here shifts every value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeTable(ref DataTable table)
		{
			table.Columns.Add("BarLable", typeof(string));
			table.Columns.Add("BarSize", typeof(double));
			table.Columns.Add("AnchBot", typeof(double));
			table.Columns.Add("OvBot", typeof(double));
			table.Columns.Add("AnchTop", typeof(double));
			table.Columns.Add("OvTop", typeof(double));
			table.Columns.Add("Ldh", typeof(double));
			table.Columns.Add("Hook", typeof(double));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GenerateTable()
		{
			var dataTable = new DataTable("lengths");
			InitializeTable(ref dataTable);
			for (var i = 0; i < MyRebar.RebarDefinitions.Count; i++)
			{
				// Each definition supplies its label at [0] and its size at [1]; the size is only
				// stored in the row and is not passed to MyRebar.
				AddRow(MyRebar.RebarDefinitions[i][0].ToString(), MyRebar.RebarDefinitions[i][1].ToDouble(), ref dataTable);
			}

			// Publishing through this setter is what fills Options.CustomDevAndSpliceTable when
			// its getter builds the table lazily and discards the return value.
			Options.CustomDevAndSpliceTable = dataTable;
		    return dataTable;
		}

        /// <summary>
        /// Rebuilds the table from a stored list whose entries are themselves row lists. A null
        /// list gives an empty table that is still published.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public DataTable GenerateTable(List<object> sourceList)
		{
			var dataTable = new DataTable("lengths");
			InitializeTable(ref dataTable);
			// Runs before the rows are read, so definitions missing from the stored list are
			// computed and appended first and then appear in the table.
			UpgradeSourceList(ref sourceList);
			if (sourceList != null)
				for (var i = 0; i < sourceList.Count(); i++)
				{
					var arrayList = sourceList[i].Get<List<object>>();

					// Two row layouts are accepted. With 7 entries, entry [0] fills both the label
					// and, converted, the size column, and [1] to [6] fill the six length columns.
					// Any other count is read as label, size and six lengths, so it needs at least
					// 8 entries, as AddRow produces.
					if (arrayList.Count == 7)
						dataTable.Rows.Add(
						new object[] { 
							arrayList[0], 
							arrayList[0].ToDouble(), 
							arrayList[1].ToDouble(), 
							arrayList[2].ToDouble(), 
							arrayList[3].ToDouble(), 
							arrayList[4].ToDouble(), 
							arrayList[5].ToDouble(), 
							arrayList[6].ToDouble() 
						});
					else
						dataTable.Rows.Add(
						new object[] { 
							arrayList[0], 
							arrayList[1].ToDouble(), 
							arrayList[2].ToDouble(), 
							arrayList[3].ToDouble(), 
							arrayList[4].ToDouble(), 
							arrayList[5].ToDouble(), 
							arrayList[6].ToDouble(), 
							arrayList[7].ToDouble() 
						});

				}

			Options.CustomDevAndSpliceTable = dataTable;
		    return dataTable;
		}

		/// <summary>
		/// Updates the stored list in place through the ref parameter. For example, with 10 stored
		/// rows and 12 definitions, if two definition labels are absent those two rows are
		/// appended, giving 12, and the list is saved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpgradeSourceList(ref List<object> sourceList)
		{
			// This runs only for a list that exists and whose count differs. A definition gets a
			// computed row only if no entry has its label at position [0], and entries with unknown
			// labels are kept. The list is saved back whenever the counts differ.
			if (sourceList != null && sourceList.Count() != MyRebar.RebarDefinitions.Count())
			{
				for (int i = 0; i < MyRebar.RebarDefinitions.Count; i++)
				{
					// Each stored entry is cast to ArrayList for this lookup, which matches the
					// entries the list overload of AddRow appends.
					if (sourceList.Find((object p) =>
						((ArrayList)p)[0].ToString() == MyRebar.RebarDefinitions[i][0].ToString()) == null)
						AddRow(MyRebar.RebarDefinitions[i][0].ToString(), MyRebar.RebarDefinitions[i][1].ToDouble(), ref sourceList);
				}

				// Saving persists the appended rows, so the next load reads them back instead of
				// recomputing them, unless the counts still differ.
				Options.Parameters["DevAndSplicesTable"] = sourceList;
				Options.Parameters.Save();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddRow(string rebarLable, double rebarSize, ref DataTable table)
		{
			var fy = Options.Parameters["OvFy"].ToDouble();
			var fc = Options.Parameters["Ovfc"].ToDouble();
			var minCover = Options.Parameters["mincover"].ToDouble();
			// A missing ovSimplified key counts as true, a missing ovSimplifiedCoef as 1.5 and a
			// missing ktr as 0.0; the other keys are read without such fallbacks.
			var useSimplifiedFormulaForLdh = Options.Parameters["ovSimplified"] == null || Options.Parameters["ovSimplified"].ToBoolean();
			var ldhSimplifiedCoef = Options.Parameters["ovSimplifiedCoef"] == null
				? 1.5
				: Options.Parameters["ovSimplifiedCoef"].ToDouble();

			var ktr = Options.Parameters["ktr"] == null
				? 0.0
				: Options.Parameters["ktr"].ToDouble();

			var epoxyCoatedMode = ((string)Options.Parameters["Coating"]).GetEnumByStringValue<EpoxyCoated>();


			var locationFactor = ((string)Options.Parameters["LdhLocationFactor"]).ToDouble();
			var confiningFactor = ((string)Options.Parameters["LdhConfiningFactor"]).ToDouble();

			var minCoverCd = Options.Parameters["MinCoverCd"].ToDouble();
			var alphaCT = Options.Parameters["AlphaCT"].ToDouble();

			// Only a stored value equal to the name of BondCondition.Good selects Good; any other
			// text, and a missing value, selects Poor.
			var bondCondition = (string)Options.Parameters["BondCondition"] == BondCondition.Good.ToString()
				? BondCondition.Good
				: BondCondition.Poor;

			var gammaC = Options.Parameters["GammaC"].ToDouble();
			var gammaS = Options.Parameters["GammaS"].ToDouble();

			var hookedBarShapeFactor = Options.Parameters["hookedBarShapeFactor"].ToDouble();

			var lwConcreteMode = Options.LightweightConcrete ? LightWeightConcrete.LwConcrete : LightWeightConcrete.NormalWeightConcrete;

            var ldhFactor = Options.Parameters["LdhFactor"].ToDouble();

			// Under Subject9_99 the stored LdhFactor is replaced by the product of the location
			// and confining factors, for example 0.8 × 0.7 = 0.56; other codes keep LdhFactor.
			if (Options.SelectedCode == Codes.Subject9_99)
			{
				ldhFactor = locationFactor * confiningFactor;
				
			}

			// The two bars differ only in ReinforcementLocation, so the row holds both location
			// variants of the same settings.
			var topBar = new MyRebar(rebarLable)
			{
				ReinforcementLocation = ReinforcementLocation.Top,
				Fy = fy,
				Fc = fc,
				Cover = minCover,
				Ktr = ktr,
				EpoxyCoated = epoxyCoatedMode,
				LightWeightConcrete = lwConcreteMode,
				Simplified = useSimplifiedFormulaForLdh,
				SimplifiedCoef = ldhSimplifiedCoef,
				DecFactor = ldhFactor,
				CustomLdhModificationfactorsMode = true,
				AlphaCT = alphaCT,
				BondCondition = bondCondition,
				GammaC = gammaC,
				GammaS = gammaS,
				MinCoverCD = minCoverCd,
				HookedBarShapeFactor = hookedBarShapeFactor
			};

			var botBar = new MyRebar(rebarLable)
			{
				ReinforcementLocation = ReinforcementLocation.Bottom,
				Fy = fy,
				Fc = fc,
				Cover = minCover,
				Ktr = ktr,
				EpoxyCoated = epoxyCoatedMode,
				LightWeightConcrete = lwConcreteMode,
				Simplified = useSimplifiedFormulaForLdh,
				SimplifiedCoef = ldhSimplifiedCoef,
				DecFactor = ldhFactor,
				CustomLdhModificationfactorsMode = true,
				AlphaCT = alphaCT,
				BondCondition = bondCondition,
				GammaC = gammaC,
				GammaS = gammaS,
				MinCoverCD = minCoverCd,
				HookedBarShapeFactor = hookedBarShapeFactor

			};
			// Values go in column order: the bottom bar gives AnchBot and OvBot, and the top bar
			// gives AnchTop, OvTop, Ldh and Hook.
			table.Rows.Add(rebarLable, rebarSize, botBar.Ld(false), botBar.Overlap(false), topBar.Ld(false),
				topBar.Overlap(false), topBar.Ldh(false), topBar.Hook(false));
		}

        /// <summary>
        /// Computes the same eight values as the DataTable overload but appends them as an
        /// ArrayList, in the 8-entry layout that GenerateTable(List) reads back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		private void AddRow(string rebarLable, double rebarSize, ref List<object> list)
		{
			var fy = Options.Parameters["OvFy"].ToDouble();
			var fc = Options.Parameters["Ovfc"].ToDouble();
			var minCover = Options.Parameters["mincover"].ToDouble();
			var useSimplifiedFormulaForLdh = Options.Parameters["ovSimplified"] == null || Options.Parameters["ovSimplified"].ToBoolean();

			var ldhSimplifiedCoef = Options.Parameters["ovSimplifiedCoef"] == null
				? 1.5
				: Options.Parameters["ovSimplifiedCoef"].ToDouble();

			var ktr = Options.Parameters["ktr"] == null
				? 0.0
				: Options.Parameters["ktr"].ToDouble();

			var epoxyCoatedMode = ((string)Options.Parameters["Coating"]).GetEnumByStringValue<EpoxyCoated>();

			var lwConcreteMode = Options.LightweightConcrete ? LightWeightConcrete.LwConcrete : LightWeightConcrete.NormalWeightConcrete;

			var locationFactor = ((string)Options.Parameters["LdhLocationFactor"]).ToDouble();
			var confiningFactor = ((string)Options.Parameters["LdhConfiningFactor"]).ToDouble();

			var ldhFactor = Options.Parameters["LdhFactor"].ToDouble();

			if (Options.SelectedCode == Codes.Subject9_99)
			{
				ldhFactor = locationFactor * confiningFactor;
	
			}

			// Unlike the DataTable overload, these bars are not given AlphaCT, BondCondition,
			// GammaC, GammaS, MinCoverCD or HookedBarShapeFactor.
			var topBar = new MyRebar(rebarLable)
			{
				ReinforcementLocation = ReinforcementLocation.Top,
				Fy = fy,
				Fc = fc,
				Cover = minCover,
				Ktr = ktr,
				EpoxyCoated = epoxyCoatedMode,
				LightWeightConcrete = lwConcreteMode,
				Simplified = useSimplifiedFormulaForLdh,
				SimplifiedCoef = ldhSimplifiedCoef,
				DecFactor = ldhFactor,
				CustomLdhModificationfactorsMode = true
			};

			var botBar = new MyRebar(rebarLable)
			{
				ReinforcementLocation = ReinforcementLocation.Bottom,
				Fy = fy,
				Fc = fc,
				Cover = minCover,
				Ktr = ktr,
				EpoxyCoated = epoxyCoatedMode,
				LightWeightConcrete = lwConcreteMode,
				Simplified = useSimplifiedFormulaForLdh,
				SimplifiedCoef = ldhSimplifiedCoef,
				DecFactor = ldhFactor,
				CustomLdhModificationfactorsMode = true
			};


			list.Add(new ArrayList() { rebarLable, rebarSize, botBar.Ld(false), botBar.Overlap(false), topBar.Ld(false), 
				topBar.Overlap(false), topBar.Ldh(false), topBar.Hook(false) });
		}
	}
}
