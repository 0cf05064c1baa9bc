/*
 * The constructor builds the CSA and 2800 combinations as factor dictionaries keyed by load case
 * name and passes each one to AddNewCombo. After two gravity cases, a plus set (D 1.0, L 1.2) and
 * a minus set (D 0.85) get X-direction seismic terms and are passed. They are then stripped of
 * every EX or EY key and reused for Y. The flags pick the branches. Because the same instances are
 * edited between calls, the order of Add, AddNewCombo and Remove matters.
 */
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.LoadCombinations
{
    public class CSAand2800V3 : CommonProperties
    {
        /// <summary>
        /// An example of CSA Standard S-16-14 and 2800 load combinations with standard convention:
        /// +EX: applying X forces and MX on top of the relevant joint
        /// +EY: applying Y forces and MY on top of the relevant joint       
        /// </summary>
        /// <param name="needsBothDir">true for IMRF</param>
        public CSAand2800V3(bool needsEccenX, bool needsEccenY, bool needsBothDir, bool needsVerticalEQ)
        {
            // The gravity-only combinations D 1.25 and D 1.25 with L 1.5 do not depend on any
            // flag.
            AddNewCombo(new Dictionary<string, double>() { { "D", 1.25 } });
            AddNewCombo(new Dictionary<string, double>() { { "D", 1.25 }, { "L", 1.5 } });

            Dictionary<string, double> comboPlus = new Dictionary<string, double>() { { "D", 1.0 }, { "L", 1.2 } };
            Dictionary<string, double> comboMinus = new Dictionary<string, double>() { { "D", 0.85 } };

            // EZ at +0.36 or -0.36 contains neither EX nor EY, so it survives the cleanup and
            // stays in the Y combinations too.
            if (needsVerticalEQ)
            {
                comboPlus.Add("EZ", 0.36);
                comboMinus.Add("EZ", -0.36);
            }

            // The main X term takes 1.2. With needsBothDir the +-+-EY cross term takes 0.36 and is
            // added in the same set.
            if (!needsEccenX)
            {
                if (needsBothDir)
                {
                    comboPlus.Add("++--EX", 1.2);
                    comboPlus.Add("+-+-EY", 0.36);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("++--EX", 1.2);
                    comboMinus.Add("+-+-EY", 0.36);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EX", 1.2);
                    comboMinus.Add("+-EX", 1.2);
                    AddNewCombo(comboPlus);
                    AddNewCombo(comboMinus);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    comboPlus.Add("+-+-EY", 0.36);

                    // EXP has to be removed before EXN is added because Dictionary.Add throws on a
                    // duplicate key. For example, the plus set is passed first as D 1.0, L 1.2,
                    // +-+-EY 0.36, ++--EXP 1.2, then with ++--EXN instead.
                    comboPlus.Add("++--EXP", 1.2);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("++--EXP");

                    comboPlus.Add("++--EXN", 1.2);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-+-EY", 0.36);

                    comboMinus.Add("++--EXP", 1.2);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("++--EXP");

                    comboMinus.Add("++--EXN", 1.2);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    // Without needsBothDir each set is passed twice, once per eccentric key, each
                    // at 1.2.
                    comboPlus.Add("+-EXP", 1.2);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("+-EXP");

                    comboPlus.Add("+-EXN", 1.2);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-EXP", 1.2);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("+-EXP");

                    comboMinus.Add("+-EXN", 1.2);
                    AddNewCombo(comboMinus);
                }
            }

            // Removes every key containing EX or EY from both dictionaries, so only D, L and EZ go
            // into the Y block. Duplicate entries in the list are harmless because Remove on an
            // absent key returns false.
            var eqsInDirX = comboPlus.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY"));
            eqsInDirX.AddRange(comboMinus.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY")));
            foreach (var item in eqsInDirX)
            {
                comboPlus.Remove(item);
                comboMinus.Remove(item);
            }

            // Same pattern as the X block with EX and EY swapped: two combinations without
            // eccentricity, four with it.
            if (!needsEccenY)
            {
                if (needsBothDir)
                {
                    comboPlus.Add("++--EY", 1.2);
                    comboPlus.Add("+-+-EX", 0.36);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("++--EY", 1.2);
                    comboMinus.Add("+-+-EX", 0.36);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EY", 1.2);
                    comboMinus.Add("+-EY", 1.2);
                    AddNewCombo(comboPlus);
                    AddNewCombo(comboMinus);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    comboPlus.Add("+-+-EX", 0.36);

                    comboPlus.Add("++--EYP", 1.2);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("++--EYP");

                    comboPlus.Add("++--EYN", 1.2);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-+-EX", 0.36);

                    comboMinus.Add("++--EYP", 1.2);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("++--EYP");

                    comboMinus.Add("++--EYN", 1.2);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EYP", 1.2);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("+-EYP");

                    comboPlus.Add("+-EYN", 1.2);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-EYP", 1.2);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("+-EYP");

                    comboMinus.Add("+-EYN", 1.2);
                    AddNewCombo(comboMinus);
                }
            }

            // Adding virtical EQ
            if (needsVerticalEQ)
            {
                // Fresh dictionaries replace the reused ones, dropping the Y terms. EZ carries 1.2
                // (negated in the minus set) and both horizontal terms carry 0.36.
                comboPlus = new Dictionary<string, double>()
                {
                    { "D", 1.0 },
                    { "L", 1.2 },
                    { "EZ", 1.2 },
                    { "++--EX", 0.36 },
                    { "+-+-EY", 0.36 },
                };

                comboMinus = new Dictionary<string, double>()
                {
                    { "D", 0.85 },
                    { "EZ", -1.2 },
                    { "++--EX", 0.36 },
                    { "+-+-EY", 0.36 },
                };

                AddNewCombo(comboPlus);
                AddNewCombo(comboMinus);
            }
        }
    }
}
