/*
 * Exercises TimexParser.Parse end to end through a Timex3 request, mostly via a helper that
 * demands a single TemporalChainItem and returns its text. The cases cover calendar dates,
 * durations made relative by words in the annotated text, and masked dates and years. They also
 * cover constants alone or after a date, times of day, chains with operators or leftover text, and
 * the failure paths.
 */
namespace Talvitec.SUTime.Timex.Tests
{
    using System;
    using System.Linq;
    using Timex.Parsers.Chain;
    using Xunit;

    public class TimexParserTests
    {
        [Fact]
        public void ParsesCalendarDate()
        {
            Assert.Equal("2016-05-12", Parse("2016-05-12"));
        }

        [Theory]
        [InlineData("the last 3 days", "PREV P3D")]
        [InlineData("the next 3 days", "NEXT P3D")]
        [InlineData("P3D", "P3D")]
        public void ParsesDurationRelativeToTextDimension(string text, string expected)
        {
            // The value is always "P3D" and only the text changes. "last" expects a PREV prefix,
            // "next" a NEXT prefix, and text with neither word the bare duration.
            Assert.Equal(expected, Parse("P3D", text));
        }

        [Theory]
        [InlineData("XXXX-WXX-1", "[DayOfWeek=1]")]
        [InlineData("2016-W20-3T10:30", "[Year=2016, WeekOfWeekYear=20, DayOfWeek=3, HourOfDay=10, MinuteOfHour=30]")]
        [InlineData("2016-05", "[Year=2016, MonthOfYear=5]")]
        public void ParsesMaskedDateToPartial(string value, string expected)
        {
            Assert.Equal(expected, Parse(value));
        }

        [Theory]
        [InlineData("201X", "2010/2019")]
        [InlineData("xx5x", "1950/1959")]
        public void ParsesPartlyMaskedYearToRange(string value, string expected)
        {
            Assert.Equal(expected, Parse(value));
        }

        /// <summary>
        /// A trailing constant is expected to resolve against the date partial before it. MO sets
        /// HourOfDay to 6 and 12, and WE sets DayOfWeek to 6 and 7, which gives a range.
        /// </summary>
        [Theory]
        [InlineData("2016-05-12TMO", "[Year=2016, MonthOfYear=5, DayOfMonth=12, HourOfDay=6]/[Year=2016, MonthOfYear=5, DayOfMonth=12, HourOfDay=12]")]
        [InlineData("2016-W20-WE", "[Year=2016, WeekOfWeekYear=20, DayOfWeek=6]/[Year=2016, WeekOfWeekYear=20, DayOfWeek=7]")]
        public void ResolvesTrailingConstantAgainstDate(string value, string expected)
        {
            Assert.Equal(expected, Parse(value));
        }

        [Fact]
        public void ParsesConstant()
        {
            // A lone constant is expected to keep its label as text, with no range.
            Assert.Equal("NI", Parse("TNI"));
        }

        [Fact]
        public void ParsesTimeOfDay()
        {
            Assert.Equal("[HourOfDay=10, MinuteOfHour=30]", Parse("T10:30"));
        }

        [Fact]
        public void KeepsOperatorAndResolvesTextInChain()
        {
            var items = TimexParser.Instance.Parse(new Timex3("next Monday", "NEXT XXXX-WXX-1")).Items;

            // The operator is expected to stay its own chain item rather than being folded into a
            // RelativeTimeItem, while the masked text after it becomes a temporal item.
            Assert.Equal(new[] { "OperatorChainItem: NEXT", "TemporalChainItem: [DayOfWeek=1]" }, items.Select(Describe));
        }

        [Fact]
        public void ReturnsLongerChainWithUnresolvedText()
        {
            var items = TimexParser.Instance.Parse(new Timex3("next hello", "NEXT hello")).Items;

            // Text that resolves to nothing is expected to stay a TextChainItem behind an
            // operator, with no exception.
            Assert.Equal(new[] { "OperatorChainItem: NEXT", "TextChainItem: hello" }, items.Select(Describe));
        }

        [Fact]
        public void ThrowsForUnresolvedValueAndNullRequest()
        {
            var exception = Assert.Throws<ParsingException>(() => Parse("hello"));

            // Expects this exact message; here the value and the annotated text are both "hello".
            // A null request must throw ArgumentNullException instead.
            Assert.Equal("Failed to resolve: hello (hello)", exception.Message);
            Assert.Throws<ArgumentNullException>(() => TimexParser.Instance.Parse(null));
        }

        private static string Parse(string value, string text = null)
        {
            // The text defaults to the value, so dimension words come only from tests that pass
            // their own text.
            var items = TimexParser.Instance.Parse(new Timex3(text ?? value, value)).Items;
            // Assert.Single fails unless the chain has exactly one item, and IsType then requires
            // that item to be resolved.
            Assert.IsType<TemporalChainItem>(Assert.Single(items));
            return items[0].Text;
        }

        private static string Describe(ChainItem item)
        {
            return item.GetType().Name + ": " + item.Text;
        }
    }
}
