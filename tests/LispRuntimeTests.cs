using System.Collections.Generic;
using Xunit;

namespace NorreLia.Tests
{
    /// <summary>
    /// The host's Lisp behind accore.dll (the acad console's runtime through its native library),
    /// reached through the plug-in's Lisp class; and a command that asks it in the console.
    /// </summary>
    public class LispRuntimeTests
    {
        [Fact]
        public void SymbolsAndLispFunctionsAreReachedThroughTheHostsExports()
        {
            // the host's part, as the console does at start
            Acad.Program.Collect(new[] { typeof(NorreLia.Commands.LispFunctions) });
            Acad.LispRuntime.Start();
            var lisp = NorreLia.Application.AutoCAD.Document.Lisp;

            lisp.PutSymbol("p016_depth", 250.0);
            var matches = lisp.EvaluateLispExpression("ss_regex", "a+", "caaab");

            Assert.Equal(250.0, lisp.GetSymbol("p016_depth"));
            Assert.Null(lisp.GetSymbol("p016_width"));
            Assert.Equal(new List<object> { new List<object> { new List<object> { "0", "aaa" } } }, matches);
        }

        [Fact]
        public void JoistIsRefusedUntilItsLispIsLoadedThenByTheKey()
        {
            var output = CommandsTests.Acad("joist", "", "(setq draw_axisplan T)", "joist", "");

            Assert.Contains("Command: joist\n[window] Error\n  VALDANEX is not loaded\n", output);
            Assert.Contains("Command: joist\n[window] Error\n  Error in reading some data from key!\n", output);
            Assert.DoesNotContain("; error:", output);
        }
    }
}
