using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorreLia.Commands;
using Xunit;

namespace NorreLia.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void LicenceCheckOfTheProgramIsRefusedAndShown()
        {
            // The refusal comes as a message box; the timer closes it from inside its modal loop.
            var shown = new List<string>();
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    shown.Add(form.Text);
                    form.Close();
                }
            };
            timer.Start();
            bool passed = Check.Do("<serial>", "", "<username>", "<password>", "");
            timer.Stop();

            Assert.False(passed);
            Assert.Equal(new[] { "Licence" }, shown);
        }
    }
}
