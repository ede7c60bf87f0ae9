/*
 * Checks that MaskedSpecificParser reads a whole date or date-time value into a partial that lists
 * every field, rather than stopping at a shorter leading form.
 */
namespace Talvitec.SUTime.Timex.Tests.Parsers
{
    using Timex.Parsers;
    using Xunit;

    public class MaskedSpecificParserTests
    {
        [Theory]
        [InlineData("2016-05-12", "[Year=2016, MonthOfYear=5, DayOfMonth=12]")]
        [InlineData("2016-05-12T10:30", "[Year=2016, MonthOfYear=5, DayOfMonth=12, HourOfDay=10, MinuteOfHour=30]")]
        public void DoesNotCutLongerFormShort(string text, string expected)
        {
            Assert.Equal(expected, MaskedSpecificParser.Instance.Parse(text).ToString());
        }
    }
}
