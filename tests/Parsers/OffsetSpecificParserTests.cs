/*
 * Checks the text of the item OffsetSpecificParser gives for ISO period values, with one case for
 * each unit from years to seconds.
 */
namespace Talvitec.SUTime.Timex.Tests.Parsers
{
    using Timex.Parsers;
    using Xunit;

    public class OffsetSpecificParserTests
    {
        [Theory]
        [InlineData("P1Y", "P1Y")]
        [InlineData("P3M", "P3M")]
        [InlineData("PT3M", "PT3M")]
        [InlineData("P2W", "P2W")]
        [InlineData("P4D", "P4D")]
        [InlineData("PT5H", "PT5H")]
        [InlineData("PT6S", "PT6S")]
        [InlineData("PXY", "P2Y")]
        [InlineData("P3Q", null)]
        public void ReadsFirstUnit(string text, string expected)
        {
            // The null-conditional turns a null result into a null text, so a case can expect no
            // item, as "P3Q" does.
            Assert.Equal(expected, OffsetSpecificParser.Instance.Parse(text)?.ToString());
        }
    }
}
