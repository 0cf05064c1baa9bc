/*
 * Exposes stored settings as static, typed properties. Most getters read a key from the
 * _parameters field and fall back to a fixed default when it is missing, so the Parameters setter
 * must run before them. CustomDevAndSpliceTable is built on first read by
 * DevelopementAndSplicesTable, whose GenerateTable stores its result back through this class's
 * setter.
 */
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using NorreLia.Application;
using NorreLia.Civil;
using NorreLia.Data;
using Parameters = NorreLia.UserInterface.Parameters;

namespace NorreLia.UserInterface.Miscellaneous
{
	public static class Options
	{
		private static Parameters _parameters;
		private static Codes _selectedCode;
		private static DataTable _customDevAndSpliceTable;

		public static Parameters Parameters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Parameters result;
				if (_parameters == null)
				{
					// The generated object is returned but not stored, so each read builds one
					// afresh until the setter assigns a value.
					result = NorreLia.UserInterface.Parameters.Generate(Valdanex.ProductName.GetStringValue() + "_Setting");
				}
				else
				{
					result = _parameters;
				}
				return result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_parameters = value;
			}
		}

		public static Codes SelectedCode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The stored text is matched to a Codes member by its string value.
				// A missing key falls back to the default Codes value.
				if (_parameters["tog_code"] == null) return _selectedCode;

				var codeString = _parameters["tog_code"].ToString();

				return codeString.GetEnumByStringValue<Codes>();
			}
		}

		/// <summary>
		/// The getters below return the stored value converted, or the default after ?? when the
		/// key is missing; for example, Cover gives 4.0 without a "Mincover" entry.
		/// </summary>
		public static double Cover
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["Mincover"]?.ToDouble() ?? 4.0;
        }

		public static double KTR
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["ktr"]?.ToDouble() ?? 0.0;
        }

		public static double SimplifiedCoef
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["ovSimplifiedCoef"]?.ToDouble() ?? 1.5;
        }

		public static bool Simplified
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["ovSimplified"]?.ToBoolean() ?? true;
        }

		public static bool LightweightConcrete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["UseLightweightConcrete"]?.ToBoolean() ?? false;
        }

		public static double DecFactor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["LDHFactor"]?.ToDouble() ?? 0.7;
        }

		public static bool CustomMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
			    if (_parameters["OvCustom"] == null) return false;

				// The stored value must be a boxed bool, because the cast throws for any other
				// type, such as a string.
				var test = (bool)_parameters["OvCustom"];
				{

                    return test;
                }
			}
		}

		public static DataTable CustomDevAndSpliceTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter does not assign the generated table itself; GenerateTable sets the
				// field through the setter below, which is why the field is filled when it is
				// returned.
				if (_customDevAndSpliceTable != null) return _customDevAndSpliceTable;
				{
					var devAndSpliceTable = new DevelopementAndSplicesTable();
					// A stored row list is upgraded and loaded; otherwise every rebar definition
					// is computed.
					if (_parameters["DevAndSplicesTable"] != null)
					{
						var list = _parameters["DevAndSplicesTable"].To<List<object>>();
						devAndSpliceTable.GenerateTable(list);
					}
					else
						devAndSpliceTable.GenerateTable();
				}

				return _customDevAndSpliceTable;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_customDevAndSpliceTable = value;
			}
		}

		public static double MinCoverCd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["MinCoverCd"]?.ToDouble() ?? 4.0;
        }

		public static double AlphaCT
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["AlphaCT"]?.ToDouble() ?? 1.0;
        }

		public static BondCondition BondCondition
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_parameters["BondCondition"] == null) return BondCondition.Good;

				// Only the exact text "Poor" gives Poor, and any other stored text gives Good.
				// This is the reverse of DevelopementAndSplicesTable.AddRow, where any text other
				// than Good's name gives Poor.
				return (string)Parameters["BondCondition"] == "Poor" ? BondCondition.Poor : BondCondition.Good;
			}
        }

		public static double GammaC
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["GammaC"]?.ToDouble() ?? 1.5;
        }

		public static double GammaS
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["GammaS"]?.ToDouble() ?? 1.15;
        }

		public static double HookedBarShapeFactor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get => _parameters["hookedBarShapeFactor"]?.ToDouble() ?? 0.7;
        }
	}
}
