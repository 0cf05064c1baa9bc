/*
 * Builds a fixed set of factored load combinations when the constructor runs, and registers each
 * one through the inherited AddNewCombo. Two gravity combinations come first. Then two working
 * dictionaries are filled with lateral terms for the X direction, stripped back, and refilled for
 * the Y direction: one has 1.2 on D and 1 on L, the other 0.9 on D. The flags choose between plain
 * and eccentric (P/N) lateral keys, decide whether the other direction is added at 0.3, and decide
 * whether vertical seismic terms are included. For example, all flags false gives six combinations
 * and all flags true gives twelve.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.LoadCombinations
{
    public class ACI020508and2800V3 : CommonProperties
    {
        /// <summary>
        /// The four flags are independent of each other. Each eccentric flag affects only its own
        /// direction's block, while needsBothDir and needsVerticalEQ affect both blocks.
        /// </summary>
        public ACI020508and2800V3
            (bool needsEccenX, bool needsEccenY, bool needsBothDir, bool needsVerticalEQ)
        {
            AddNewCombo(new Dictionary<string, double>()
            {
                { "D", 1.4 }
            });

            AddNewCombo(new Dictionary<string, double>()
            {
                { "D", 1.2 },
                { "L", 1.6 }
            });

            // D12L1 and D09 are reused for every lateral combination, so the order of the Add,
            // Remove and AddNewCombo calls decides what each dictionary holds at the moment it is
            // passed.
            Dictionary<string, double> D12L1 = new Dictionary<string, double>()
            {
                { "D", 1.2 },
                { "L", 1 }
            };

            Dictionary<string, double> D09 = new Dictionary<string, double>()
            {
                { "D", 0.9 }
            };

            if (needsVerticalEQ)
            {
                // EZ is added before any lateral key. Its name contains neither EX nor EY, so it
                // survives the cleanup below and appears in every X and Y combination, with the
                // opposite sign in D09.
                D12L1.Add("EZ", 0.3);
                D09.Add("EZ", -0.3);
            }

            if (!needsEccenX)
            {
                if (needsBothDir)
                {
                    D12L1.Add("++--EX", 1);
                    D12L1.Add("+-+-EY", 0.3);
                    AddNewCombo(D12L1);

                    D09.Add("++--EX", 1);
                    D09.Add("+-+-EY", 0.3);
                    AddNewCombo(D09);
                }
                else
                {
                    D12L1.Add("+-EX", 1);
                    D09.Add("+-EX", 1);
                    AddNewCombo(D12L1);
                    AddNewCombo(D09);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    D12L1.Add("+-+-EY", 0.3);
                    // In the eccentric case the same dictionary is registered with the positive
                    // key, then that key is swapped for the negative one and the dictionary is
                    // registered again, giving two combinations per base dictionary.
                    D12L1.Add("++--EXP", 1);
                    AddNewCombo(D12L1);
                    D12L1.Remove("++--EXP");
                    D12L1.Add("++--EXN", 1);
                    AddNewCombo(D12L1);

                    D09.Add("+-+-EY", 0.3);
                    D09.Add("++--EXP", 1);
                    AddNewCombo(D09);
                    D09.Remove("++--EXP");
                    D09.Add("++--EXN", 1);
                    AddNewCombo(D09);
                }
                else
                {
                    D12L1.Add("+-EXP", 1);
                    AddNewCombo(D12L1);
                    D12L1.Remove("+-EXP");
                    D12L1.Add("+-EXN", 1);
                    AddNewCombo(D12L1);

                    D09.Add("+-EXP", 1);
                    AddNewCombo(D09);
                    D09.Remove("+-EXP");
                    D09.Add("+-EXN", 1);
                    AddNewCombo(D09);
                }
            }

            // Strips every key containing EX or EY so the Y block starts from D and L, plus EZ
            // when requested. Keys from both dictionaries are gathered together, and Remove on a
            // key a dictionary lacks just returns false.
            List<string> removeKeys = D12L1.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY"));
            removeKeys.AddRange(D09.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY")));
            foreach (var key in removeKeys)
            {
                D12L1.Remove(key);
                D09.Remove(key);
            }

            if (!needsEccenY)
            {
                if (needsBothDir)
                {
                    D12L1.Add("++--EY", 1);
                    D12L1.Add("+-+-EX", 0.3);
                    AddNewCombo(D12L1);

                    D09.Add("++--EY", 1);
                    D09.Add("+-+-EX", 0.3);
                    AddNewCombo(D09);
                }
                else
                {
                    D12L1.Add("+-EY", 1);
                    D09.Add("+-EY", 1);
                    AddNewCombo(D12L1);
                    AddNewCombo(D09);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    D12L1.Add("+-+-EX", 0.3);
                    D12L1.Add("++--EYP", 1);
                    AddNewCombo(D12L1);
                    D12L1.Remove("++--EYP");
                    D12L1.Add("++--EYN", 1);
                    AddNewCombo(D12L1);

                    D09.Add("+-+-EX", 0.3);
                    D09.Add("++--EYP", 1);
                    AddNewCombo(D09);
                    D09.Remove("++--EYP");
                    D09.Add("++--EYN", 1);
                    AddNewCombo(D09);
                }
                else
                {
                    D12L1.Add("+-EYP", 1);
                    AddNewCombo(D12L1);
                    D12L1.Remove("+-EYP");
                    D12L1.Add("+-EYN", 1);
                    AddNewCombo(D12L1);

                    D09.Add("+-EYP", 1);
                    AddNewCombo(D09);
                    D09.Remove("+-EYP");
                    D09.Add("+-EYN", 1);
                    AddNewCombo(D09);
                }
            }

            if (needsVerticalEQ)
            {
                // This vertical-dominant pair uses fresh dictionaries that put full weight on EZ
                // (1 and -1) with both horizontal directions at 0.3. It does not depend on the
                // eccentricity or both-direction flags.
                D12L1 = new Dictionary<string, double>()
                {
                    { "D", 1.2 },
                    { "L", 1 },
                    { "EZ", 1 },
                    { "++--EX", 0.3 },
                    { "+-+-EY", 0.3 }
                };

                D09 = new Dictionary<string, double>()
                {
                    { "D", 0.9 },
                    { "EZ", -1 },
                    { "++--EX", 0.3 },
                    { "+-+-EY", 0.3 }
                };

                AddNewCombo(D12L1);
                AddNewCombo(D09);
            }
        }
    }
}
