using BuildingModel.Tools;
using Xunit;

namespace NorreLia.Tests
{
    public class MathematicTests
    {
        [Fact]
        public void PolynomialValueReadsCoefficientsFromTheHighestPower()
        {
            Assert.Equal(2 * 9 + 3 * 3 + 4, Mathematic.PolynomialValue(new double[] { 2, 3, 4 }, 3));
        }
    }
}
