/*
 * The constructor builds the ACI99 and 2800 combinations as dictionaries that map load case names
 * to factors, and passes each one to AddNewCombo. Two gravity cases come first. A plus set (D and
 * L) and a minus set (D only) then get X-direction seismic terms and are passed on. Every EX or EY
 * key is then stripped, and the same two sets are reused for the Y direction. The flags choose the
 * branches. The same dictionary instances are edited between calls, so the order of Add,
 * AddNewCombo and Remove decides what each call receives.
 */
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.LoadCombinations
{
    public class ACI99and2800V3 : CommonProperties
    {
        /// <summary>
        /// An example of ACI99 and 280095 load combinations with standard convention:
        /// +EX: applying X forces and MX on top of the relevant joint
        /// +EY: applying Y forces and MY on top of the relevant joint       
        /// </summary>
        /// <param name="needsBothDir">true for IMRF</param>
        public ACI99and2800V3(bool needsEccenX, bool needsEccenY, bool needsBothDir, bool needsVerticalEQ)
        {
            // These two gravity-only combinations are passed whatever the flags are.
            AddNewCombo(new Dictionary<string, double>() { { "D", 1.4 } });
            AddNewCombo(new Dictionary<string, double>() { { "D", 1.4 }, { "L", 1.7 } });

            // comboPlus holds dead and live load and comboMinus holds dead load alone. Both
            // survive through the X and Y blocks, and only their seismic keys change.
            Dictionary<string, double> comboPlus = new Dictionary<string, double>() { { "D", 1.05 }, { "L", 1.275 } };
            Dictionary<string, double> comboMinus = new Dictionary<string, double>() { { "D", 0.9 } };

            if (needsVerticalEQ)
            {
                // EZ is +0.42 in the plus set and -0.42 in the minus set. Its key contains neither
                // EX nor EY, so the cleanup below keeps it and it appears in every later X and Y
                // combination.
                comboPlus.Add("EZ", 0.42);
                comboMinus.Add("EZ", -0.42);
            }

            // Without X eccentricity each set gets one X term and is passed once. With
            // needsBothDir the +-+-EY cross term at 0.4208 is added beside ++--EX at 1.4025.
            if (!needsEccenX)
            {
                if (needsBothDir)
                {
                    comboPlus.Add("++--EX", 1.4025);
                    comboPlus.Add("+-+-EY", 0.4208);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("++--EX", 1.4025);
                    comboMinus.Add("+-+-EY", 0.4208);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EX", 1.4025);
                    comboMinus.Add("+-EX", 1.4025);
                    AddNewCombo(comboPlus);
                    AddNewCombo(comboMinus);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    comboPlus.Add("+-+-EY", 0.4208);

                    // Dictionary.Add throws on an existing key, so EXP is removed before EXN goes
                    // in, while the EY cross term added above serves both calls. For example, with
                    // needsBothDir and no EZ, the first plus set passed is D 1.05, L 1.275, +-+-EY
                    // 0.4208, ++--EXP 1.4025. The second is the same with ++--EXN in place of EXP.
                    comboPlus.Add("++--EXP", 1.4025);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("++--EXP");

                    comboPlus.Add("++--EXN", 1.4025);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-+-EY", 0.4208);

                    comboMinus.Add("++--EXP", 1.4025);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("++--EXP");

                    comboMinus.Add("++--EXN", 1.4025);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    // The single-direction eccentric case passes each set twice, first with +-EXP
                    // and then with +-EXN, both at 1.4025.
                    comboPlus.Add("+-EXP", 1.4025);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("+-EXP");

                    comboPlus.Add("+-EXN", 1.4025);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-EXP", 1.4025);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("+-EXP");

                    comboMinus.Add("+-EXN", 1.4025);
                    AddNewCombo(comboMinus);
                }
            }

            // Gathers every key containing EX or EY from both sets, leaving only D, L and EZ. A
            // key can appear in the list twice, and Remove on an absent key just returns false.
            // Without this step the Y combinations would still carry the X terms.
            var eqsInDirX = comboPlus.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY"));
            eqsInDirX.AddRange(comboMinus.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY")));
            foreach (var item in eqsInDirX)
            {
                comboPlus.Remove(item);
                comboMinus.Remove(item);
            }

            // Mirrors the X block with EX and EY swapped. A direction without eccentricity yields
            // two combinations and one with it yields four.
            if (!needsEccenY)
            {
                if (needsBothDir)
                {
                    comboPlus.Add("++--EY", 1.4025);
                    comboPlus.Add("+-+-EX", 0.4208);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("++--EY", 1.4025);
                    comboMinus.Add("+-+-EX", 0.4208);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EY", 1.4025);
                    comboMinus.Add("+-EY", 1.4025);
                    AddNewCombo(comboPlus);
                    AddNewCombo(comboMinus);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    comboPlus.Add("+-+-EX", 0.4208);

                    comboPlus.Add("++--EYP", 1.4025);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("++--EYP");

                    comboPlus.Add("++--EYN", 1.4025);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-+-EX", 0.4208);

                    comboMinus.Add("++--EYP", 1.4025);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("++--EYP");

                    comboMinus.Add("++--EYN", 1.4025);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EYP", 1.4025);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("+-EYP");

                    comboPlus.Add("+-EYN", 1.4025);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-EYP", 1.4025);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("+-EYP");

                    comboMinus.Add("+-EYN", 1.4025);
                    AddNewCombo(comboMinus);
                }
            }

            // Adding virtical EQ
            if (needsVerticalEQ)
            {
                // New dictionaries replace the reused ones, so no Y term carries over. EZ takes
                // the main factor 1.4025 (negated in the minus set) and both horizontal terms take
                // 0.4208.
                comboPlus = new Dictionary<string, double>()
                {
                    { "D", 1.05 },
                    { "L", 1.275 },
                    { "EZ", 1.4025 },
                    { "++--EX", 0.4208 },
                    { "+-+-EY", 0.4208 },
                };

                comboMinus = new Dictionary<string, double>()
                {
                    { "D", 0.9 },
                    { "EZ", -1.4025 },
                    { "++--EX", 0.4208 },
                    { "+-+-EY", 0.4208 },
                };

                AddNewCombo(comboPlus);
                AddNewCombo(comboMinus);
            }
        }
    }
}
