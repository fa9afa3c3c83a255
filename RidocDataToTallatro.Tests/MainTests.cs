/*
 * Expects Main to answer 998 to 13 null arguments, one short of the 14 it takes.
 */
using Xunit;

namespace RidocDataToTallatro.Tests
{
    public class MainTests
    {
        [Fact]
        public void AnyArgumentCountButFourteenReturns998()
        {
            Assert.Equal(998, RidocDataToTallatro.Main(new string[13]));
        }
    }
}
