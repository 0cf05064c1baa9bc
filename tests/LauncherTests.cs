using Color = System.Drawing.Color;
using System.IO;
using System.Reflection;
using NorreLia.Application.Miscellaneous.ConcreteVolume;
using Point = NorreLia.Application.Point;
using NorreLia.UserInterface;
using NorreLia.UserInterface.LanraRixEXE;
using Xunit;

namespace NorreLia.Tests
{
    public class LauncherTests
    {
        static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        [Fact]
        public void LauncherHighlightsTheChosenHostPassesTheFileOnAndOffersNoHostHere()
        {
            using (var form = new LanrarixForm())
            {
                var run = Field<AutoCADRun>(form, "autoCADRun1");
                var first = Field<NorreLia.UserInterface.RadioButton>(form, "radioButton1");
                var third = Field<NorreLia.UserInterface.RadioButton>(form, "radioButton3");

                // No CAD host is registered on this machine, so AutoCADRun lists no version tile.
                Assert.Empty(Field<System.Windows.Forms.TableLayoutPanel>(run, "tableLayoutPanel1").Controls);

                // The launcher starts on the first host; choosing another moves the highlight.
                Assert.Equal(Color.GhostWhite, first.BackColor);
                third.Value = true;
                Assert.Equal(Color.GhostWhite, third.BackColor);
                Assert.Equal(Color.Transparent, first.BackColor);

                // The path box hands the project file to AutoCADRun.
                string file = Path.GetTempFileName();
                form.PathTextBox.Value = file;
                Assert.Equal(file, run.FileName);
            }
        }

        [Fact]
        public void ShearWallLevelIsTheLowestAndHighestZOfItsCorners()
        {
            // The concrete volume job files each wall under the levels its corners span.
            var level = ShearWall.GetLevel(new[] { new Point(0, 0, 3), new Point(4, 0, 0), new Point(4, 0, 6), new Point(0, 0, 3) });
            Assert.Equal(0, level.One);
            Assert.Equal(6, level.Two);
        }
    }
}
