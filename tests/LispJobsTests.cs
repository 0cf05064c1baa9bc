using System.IO;
using Xunit;

namespace NorreLia.Tests
{
    /// <summary>
    /// Lisp jobs typed into the acad console as a user types them (CommandsTests.Acad runs
    /// tools/start.sh acad on the lines given). The rebar lengths read the design code and the bar
    /// table that the drawing keeps under the product's settings key, written here with
    /// SetFormParameter.
    /// </summary>
    public class LispJobsTests
    {
        private static string[] Settings(string code) => new[]
        {
            "(SetFormParameter \"VALDANEX_Setting\" \"tog_code\" \"" + code + "\")",
            "(SetFormParameter \"VALDANEX_Setting\" \"rebarDefinition\" ((\"16\" 16.0 2.01) (\"20\" 20.0 3.14)))",
        };

        private static string[] With(string[] first, params string[] more)
        {
            var all = new string[first.Length + more.Length];
            first.CopyTo(all, 0);
            more.CopyTo(all, first.Length);
            return all;
        }

        /// <summary>
        /// ACI 318-08, 20 mm top bar, Fy 4000 and Fc 250 kg/cm2, simplified coefficient 1.5: the
        /// development length 400 / (1.1 x 5) x 0.8 x 1.3 / 1.5 x 20 = 1008 mm, the lap 1.3 times it
        /// (1311 mm) rounded up to 1350 mm; the hook 17 diameters (340 mm) rounded up to 350 mm.
        /// </summary>
        [Fact]
        public void LapAndHookLengthsComeFromTheCodeAndBarsOfTheDrawingsSettings()
        {
            var output = CommandsTests.Acad(With(Settings("ACI 318-08"),
                "(ss_overlaplength \"20\" \"TOP\" 4000 250)", "(ss_Hooklength \"20\")", "(ss_overlaplength \"HELP\")"));

            Assert.Contains("(ss_overlaplength \"20\" \"TOP\" 4000 250)\n1.35\n", output);
            Assert.Contains("(ss_Hooklength \"20\")\n0.35\n", output);
            Assert.Contains("(ss_overlaplength \"HELP\")\nRequired Arguments are:", output);
        }

        /// <summary>
        /// Eurocode, 20 mm bar, Fy 4000 and Fc 600 kg/cm2 (C60, above C50/60 the mean tensile
        /// strength is 2.12 ln(1 + (fck + 8) / 10) = 4.35 MPa), cover 40 mm: the lap 1.5 x 0.85 x
        /// 20 x 400 / (4 x 1.15 x 2.25 x 0.7 x 4.35 / 1.5) = 485 mm, rounded up to 500 mm.
        /// </summary>
        [Fact]
        public void EurocodeLapAboveC50TakesTheMeanStrengthOfTheConcrete()
        {
            var output = CommandsTests.Acad(With(Settings("Eurocode"), "(ss_overlaplength \"20\" \"TOP\" 4000 600)"));

            Assert.Contains("(ss_overlaplength \"20\" \"TOP\" 4000 600)\n0.5\n", output);
        }

        /// <summary>
        /// ACI 318-19 hooked bar, 20 mm, Fy 4000, Fc 250: 0.043 x psi x (25 / 105 + 0.6) x 1.25 x 400
        /// / 5 x 20^1.5 mm, psi 1.6 when the bars (As cm2, spacing cm, in that order) are closer
        /// than 6 diameters and As is 22 or more (516 mm, rounded up to 550), else 1.0 (322 mm, 350).
        /// </summary>
        [Fact]
        public void HookedDevelopmentLengthTakesTheConfinementFactorFromTheAreaAndSpacing()
        {
            var output = CommandsTests.Acad(With(Settings("ACI 318-19"),
                "(ss_Ldhlength \"20\" 4000 250 25 10)", "(ss_Ldhlength \"20\" 4000 250 25 15)", "(ss_Ldhlength \"20\" 4000 250 10 10)"));

            Assert.Contains("(ss_Ldhlength \"20\" 4000 250 25 10)\n0.55\n", output);
            Assert.Contains("(ss_Ldhlength \"20\" 4000 250 25 15)\n0.35\n", output);
            Assert.Contains("(ss_Ldhlength \"20\" 4000 250 10 10)\n0.35\n", output);
        }

        /// <summary>
        /// The analysis program is found under the registry key that the start script writes; a nil
        /// third argument opens the model file named instead of a running instance.
        /// </summary>
        [Fact]
        public void AnalysisModelTablesAreInitializedFromTheModelFile()
        {
            var model = Path.GetTempFileName();
            File.WriteAllLines(model, new[] { "TABLE: Pier Section Properties", "Story,Pier,WidthBot,ThickBot", "Story1,P1,300,25", "" });
            var output = CommandsTests.Acad("(ss_apiInitializeTables \"" + model + "\" \"Pier Section Properties\" nil)",
                "(ss_apiGetMDBValues \"" + model + "\" \"Pier Section Properties\" (\"Pier\" \"ThickBot\") nil)");
            File.Delete(model);

            Assert.DoesNotContain("; error", output);
            Assert.Contains("\"((P1 25))\"", output);
        }
    }
}
