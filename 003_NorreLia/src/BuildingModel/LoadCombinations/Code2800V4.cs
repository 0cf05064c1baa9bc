/*
 * The constructor builds the 2800 combinations as factor dictionaries keyed by load case name,
 * with seismic factors derived from requiredRho and a dead-load term shifted by
 * requiredDlMultiplier, and passes each to AddNewCombo. Three gravity cases cover D, L, LP, L2, LR
 * and SOIL. A plus set and a minus set then get X-direction seismic terms, lose every EX or EY
 * key, and are reused for Y. The same dictionary instances are edited between calls, so the call
 * order decides each combination's contents.
 */
using System.Collections.Generic;
using System.Linq;

namespace BuildingModel.LoadCombinations
{
    public class Code2800V4 : CommonProperties
    {
        /// <summary>
        /// An example of CSA Standard S-16-14 and 2800 load combinations with standard convention:
        /// +EX: applying X forces and MX on top of the relevant joint
        /// +EY: applying Y forces and MY on top of the relevant joint       
        /// </summary>
        /// <param name="needsBothDir">true for IMRF</param>
        public Code2800V4(bool needsEccenX, bool needsEccenY, bool needsBothDir, bool needsVerticalEQ, double requiredRho, double requiredDlMultiplier)
        {
            // um is 1.0, so requiredRho2 equals requiredRho and every seismic factor below scales
            // linearly with it.
            double ga = 1.4;
            double uc = 1.2, ul = 1.6;
            double ua = 1;
            double um = 1.0;
            double requiredRho2 = um * requiredRho;

            AddNewCombo(new Dictionary<string, double>() { { "D", ga } });
            // The second and third cases swap which of L and LR takes the full ul of 1.6, the
            // other taking 0.5. L2 stays at 1 and SOIL at 1.6 in both.
            AddNewCombo(new Dictionary<string, double>()
            {
                { "D", uc },
                { "L", ul },
                { "LP", ul },
                { "L2", 1 },
                { "LR", 0.5 },
                { "SOIL", ul },
            });
            AddNewCombo(new Dictionary<string, double>()
            {
                { "D", uc },
                { "L", 0.5 },
                { "LP", 0.5 },
                { "L2", 1 },
                { "LR", ul },
                { "SOIL", ul },
            });

            // requiredDlMultiplier is added to the dead-load factor, not multiplied. With 0.2 the
            // plus set starts at D 1.4 and the minus set at D 1.1. The minus set keeps SOIL at 1.6
            // but has no live loads.
            Dictionary<string, double> comboPlus = new Dictionary<string, double>()
            { { "D", uc + requiredDlMultiplier }, { "L", 0.5 }, { "LP", 0.5 }, { "L2", 1 }, { "LR", 0.2 } };
            Dictionary<string, double> comboMinus = new Dictionary<string, double>() { { "D", 0.9 + requiredDlMultiplier }, { "SOIL", ul } };

            if (needsVerticalEQ)
            {
                // EZ is plus or minus ua, which is 1. It survives the cleanup below and so remains
                // in the Y combinations.
                comboPlus.Add("EZ", ua);
                comboMinus.Add("EZ", -ua);
            }

            // q goes on the main direction and q2 on the cross term. For example, requiredRho 1.3
            // gives q 1.3 and q2 0.39. A requiredRho of 0 keeps the seismic keys but with zero
            // factors.
            double q = requiredRho2;
            double q2 = 0.3 * requiredRho2;

            if (!needsEccenX)
            {
                if (needsBothDir)
                {
                    comboPlus.Add("++--EX", q);
                    comboPlus.Add("+-+-EY", q2);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("++--EX", q);
                    comboMinus.Add("+-+-EY", q2);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EX", q);
                    comboMinus.Add("+-EX", q);
                    AddNewCombo(comboPlus);
                    AddNewCombo(comboMinus);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    comboPlus.Add("+-+-EY", q2);

                    // Removing EXP before adding EXN is required because Dictionary.Add throws on
                    // a key that is already present. The cross term added just above stays for
                    // both calls.
                    comboPlus.Add("++--EXP", q);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("++--EXP");

                    comboPlus.Add("++--EXN", q);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-+-EY", q2);

                    comboMinus.Add("++--EXP", q);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("++--EXP");

                    comboMinus.Add("++--EXN", q);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EXP", q);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("+-EXP");

                    comboPlus.Add("+-EXN", q);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-EXP", q);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("+-EXP");

                    comboMinus.Add("+-EXN", q);
                    AddNewCombo(comboMinus);
                }
            }

            // Strips every key containing EX or EY from both sets, keeping the D, live, SOIL and
            // EZ entries for the Y block. Duplicate list entries are fine because Remove on an
            // absent key returns false.
            var eqsInDirX = comboPlus.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY"));
            eqsInDirX.AddRange(comboMinus.Keys.ToList().FindAll(l => l.Contains("EX") || l.Contains("EY")));
            foreach (var item in eqsInDirX)
            {
                comboPlus.Remove(item);
                comboMinus.Remove(item);
            }

            // Mirrors the X block with EX and EY swapped. A direction without eccentricity yields
            // two combinations and an eccentric one yields four.
            if (!needsEccenY)
            {
                if (needsBothDir)
                {
                    comboPlus.Add("++--EY", q);
                    comboPlus.Add("+-+-EX", q2);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("++--EY", q);
                    comboMinus.Add("+-+-EX", q2);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EY", q);
                    comboMinus.Add("+-EY", q);
                    AddNewCombo(comboPlus);
                    AddNewCombo(comboMinus);
                }
            }
            else
            {
                if (needsBothDir)
                {
                    comboPlus.Add("+-+-EX", q2);

                    comboPlus.Add("++--EYP", q);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("++--EYP");

                    comboPlus.Add("++--EYN", q);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-+-EX", q2);

                    comboMinus.Add("++--EYP", q);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("++--EYP");

                    comboMinus.Add("++--EYN", q);
                    AddNewCombo(comboMinus);
                }
                else
                {
                    comboPlus.Add("+-EYP", q);
                    AddNewCombo(comboPlus);
                    comboPlus.Remove("+-EYP");

                    comboPlus.Add("+-EYN", q);
                    AddNewCombo(comboPlus);

                    comboMinus.Add("+-EYP", q);
                    AddNewCombo(comboMinus);
                    comboMinus.Remove("+-EYP");

                    comboMinus.Add("+-EYN", q);
                    AddNewCombo(comboMinus);
                }
            }
        }
    }
}
