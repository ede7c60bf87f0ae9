/*
 * Turns ISO-like date text, where digits may be masked with x, into NodaTime partial dates or year
 * ranges. Parse tries the patterns in a fixed order, from the richest to the least specific: week
 * date with time, calendar date with time, week date, year-week, calendar date, year-month, plain
 * year, fully masked year, and partly masked year. Each matching step copies its captured strings
 * into a ParsedTextResult. Create then turns the numeric parts into Partial fields and passes any
 * text after the match to ConstantParser, which can turn the result into a range. Partly masked
 * years bypass Create and become a RangeItem of years.
 */
namespace Talvitec.SUTime.Timex.Parsers
{
    using System;
    using System.Text.RegularExpressions;
    using global::NodaTime.Fields;
    using global::NodaTime.Partials;
    using Range;
    using Time;

    /// <summary>
    /// Parser specific entity only
    /// </summary>
    /// <seealso cref="Talvitec.SUTime.Timex.Parsers.ISpecificParser" />
    public class MaskedSpecificParser : ISpecificParser
    {
        public static readonly MaskedSpecificParser Instance = new MaskedSpecificParser();

        /// <summary>
        /// Year, week, weekday and HH:mm, for example "2015-W12-3T10:30". The dashes before W and
        /// before the weekday are both optional here.
        /// </summary>
        private readonly Regex fullWeekRegex = new Regex(@"(\d{4}|x{4})-?W(\d{1,2}|x{1,2})-?(\d|x)T(\d{2}):(\d{2})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly Regex fullMonthRegex = new Regex(@"(\d{4}|x{4})-(\d{2}|x{2})-(\d{1,2}|x{1,2})T(\d{2}):(\d{2})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Unlike the full week pattern, this one needs the dash before the weekday digit.
        /// </summary>
        private readonly Regex yearWeekDayRegex = new Regex(@"(\d{4}|x{4})-?W(\d{1,2}|x{1,2})-(\d|x)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly Regex yearWeekRegex = new Regex(@"(\d{4}|x{4})-?W(\d{1,2}|x{1,2})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly Regex yearMonthRegex = new Regex(@"(\d{4}|x{4})-(\d{2}|x{2})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private readonly Regex yearMonthDayRegex = new Regex(@"(\d{4}|x{4})-(\d{2}|x{2})-(\d{2}|x{2})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Unanchored, so it finds the first four consecutive digits anywhere, for example the
        /// "2015" in "2015-SU".
        /// </summary>
        private readonly Regex yearRegex = new Regex(@"(\d{4})", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Finds "xxxx" anywhere, in any letter case. It captures no numbers.
        /// </summary>
        private readonly Regex yearFullyMaskedRegex = new Regex(@"(xxxx)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);
        /// <summary>
        /// Anchored to the whole text, so it matches exactly four characters. Group 1 is all four,
        /// and groups 2 to 5 are the single positions that ParsePartYearRegex reads.
        /// </summary>
        private readonly Regex yearMaskedRegex = new Regex(@"^((\d|x)(\d|x)(\d|x)(\d|x))$", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// The order matters because the patterns are unanchored. yearWeekRegex would take
        /// "2015-W12" from "2015-W12-3" and leave "-3" as trailing text, so the richer forms must
        /// be tried first.
        /// </summary>
        public TemporalItem Parse(string text)
        {
            var result = ParseFullWeekRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseFullMonthRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseYearWeekDayRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseYearWeekRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseYearMonthDayRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseYearMonthRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseYearRegex(text);
            if (result != null)
            {
                return result;
            }

            result = ParseFullMaskedYearRegex(text);
            if (result != null)
            {
                return result;
            }

            // Reached only when nothing above matched, for example "201x", which the digit-only
            // year pattern cannot take.
            return ParsePartYearRegex(text);
        }

        /// <summary>
        /// Turns a partly masked year into a range of years. A masked first digit becomes 1, a
        /// masked second digit becomes 9, and the remaining x's span 0 to 9. "201x" gives 2010 to
        /// 2019. "x9xx" becomes "19XX", which gives 1900 to 1999.
        /// </summary>
        private TemporalItem ParsePartYearRegex(string text)
        {
            var result = yearMaskedRegex.Match(text);
            if (result.Success && result.Groups.Count == 6)
            {
                var year = string.Compare(result.Groups[2].Value, "x", StringComparison.InvariantCultureIgnoreCase) == 0 ? "1" : result.Groups[2].Value;
                year += string.Compare(result.Groups[3].Value, "x", StringComparison.InvariantCultureIgnoreCase) == 0 ? "9" : result.Groups[3].Value;
                year += result.Groups[4].Value;
                year += result.Groups[5].Value;

                // Uppercasing lets a single Replace per bound handle both x and X.
                year = year.ToUpper();
                if (!int.TryParse(year.Replace("X", "0"), out int start))
                {
                    return null;
                }

                if (!int.TryParse(year.Replace("X", "9"), out int end))
                {
                    return null;
                }

                // Both ends of the range get -1 for month and day.
                return new RangeItem(new IsoDateItem(start, -1, -1), new IsoDateItem(end, -1, -1));
            }

            return null;
        }

        /// <summary>
        /// The Partial gets no fields. Because the match length is 4, Create can still pass any
        /// text after the first four characters to ConstantParser.
        /// </summary>
        private TemporalItem ParseFullMaskedYearRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            var year = yearFullyMaskedRegex.Match(text);
            if (year.Success && year.Groups.Count == 2)
            {
                return Create(text, result, year.Length);
            }
            
            return null;
        }

        private TemporalItem ParseYearRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match year = yearRegex.Match(text);
            if (year.Success && year.Groups.Count == 2)
            {
                result.Year = year.Groups[1].Value;
                return Create(text, result, year.Length);
            }
            
            return null;
        }

        private TemporalItem ParseYearMonthDayRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match match = yearMonthDayRegex.Match(text);
            if (match.Success && match.Groups.Count == 4)
            {
                result.Year = match.Groups[1].Value;
                result.Month = match.Groups[2].Value;
                result.Day = match.Groups[3].Value;
                return Create(text, result, match.Length);
            }

            return null;
        }

        private TemporalItem ParseYearWeekDayRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match match = yearWeekDayRegex.Match(text);
            if (match.Success && match.Groups.Count == 4)
            {
                result.Year = match.Groups[1].Value;
                result.Week = match.Groups[2].Value;
                result.DayOfWeek = match.Groups[3].Value;
                return Create(text, result, match.Length);
            }
            
            return null;
        }

        private TemporalItem ParseYearWeekRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match match = yearWeekRegex.Match(text);
            if (match.Success && match.Groups.Count == 3)
            {
                result.Year = match.Groups[1].Value;
                result.Week = match.Groups[2].Value;
                return Create(text, result, match.Length);
            }
            
            return null;
        }

        private TemporalItem ParseYearMonthRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match match = yearMonthRegex.Match(text);
            if (match.Success && match.Groups.Count == 3)
            {
                result.Year = match.Groups[1].Value;
                result.Month = match.Groups[2].Value;
                return Create(text, result, match.Length);
            }
            
            return null;
        }

        private TemporalItem ParseFullMonthRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match match = fullMonthRegex.Match(text);
            if (match.Success && match.Groups.Count == 6)
            {
                result.Year = match.Groups[1].Value;
                result.Month = match.Groups[2].Value;
                result.Day = match.Groups[3].Value;
                result.Hour = match.Groups[4].Value;
                result.Minute = match.Groups[5].Value;
                return Create(text, result, match.Length);
            }

            return null;
        }

        private TemporalItem ParseFullWeekRegex(string text)
        {
            ParsedTextResult result = new ParsedTextResult();
            Match match = fullWeekRegex.Match(text);
            if (match.Success && match.Groups.Count == 6)
            {
                result.Year = match.Groups[1].Value;
                result.Week = match.Groups[2].Value;
                result.DayOfWeek = match.Groups[3].Value;
                result.Hour = match.Groups[4].Value;
                result.Minute = match.Groups[5].Value;
                return Create(text, result, match.Length);
            }

            return null;
        }

        /// <summary>
        /// Starts from an empty ISO Partial and adds each field only if its captured string parses
        /// as an int, so absent (empty) and masked ("x", "xx") parts stay unset. For "2015-W12-3"
        /// this sets Year 2015, WeekOfWeekYear 12 and DayOfWeek 3.
        /// </summary>
        private TemporalItem Create(string text, ParsedTextResult result, int length)
        {
            Partial partial = new Partial(NodaTime.CalendarSystem.Iso);

            if (int.TryParse(result.Year, out int conversionResult))
            {
                partial = partial.With(DateTimeFieldType.Year, conversionResult);
            }

            if (int.TryParse(result.Month, out conversionResult))
            {
                partial = partial.With(DateTimeFieldType.MonthOfYear, conversionResult);
            }

            if (int.TryParse(result.Day, out conversionResult))
            {
                partial = partial.With(DateTimeFieldType.DayOfMonth, conversionResult);
            }

            if (int.TryParse(result.Week, out conversionResult))
            {
                partial = partial.With(DateTimeFieldType.WeekOfWeekYear, conversionResult);
            }

            if (int.TryParse(result.DayOfWeek, out conversionResult))
            {
                partial = partial.With(DateTimeFieldType.DayOfWeek, conversionResult);
            }

            if (int.TryParse(result.Hour, out conversionResult))
            {
                partial = partial.With(DateTimeFieldType.HourOfDay, conversionResult);
            }

            if (int.TryParse(result.Minute, out conversionResult))
            {
                partial = partial.With(DateTimeFieldType.MinuteOfHour, conversionResult);
            }

            // Text beyond the first length characters goes to ConstantParser. For "2015-SU", the
            // year pattern consumes 4 characters and "-SU" is looked up. The cut is counted from
            // the start of the text, not from where the match began.
            if (length < text.Length)
            {
                text = text.Substring(length);
                var constant = ConstantParser.Instance.Parse(text);
                if (constant != null)
                {
                    // When a constant matches, it is resolved against the partial, and the Range
                    // of that resolution is returned instead of the partial.
                    return constant.Resolve(new PartialTimeItem(partial)).Range;
                }
            }

            // That is only valid point for Partial
            return new PartialTimeItem(partial);
        }

        /// <summary>
        /// Holds the raw captured strings. Empty means the pattern had no such part.
        /// </summary>
        private class ParsedTextResult
        {
            public string Year = string.Empty;

            public string Month = string.Empty;

            public string Day = string.Empty;

            public string Week = string.Empty;

            public string DayOfWeek = string.Empty;

            public string Hour = string.Empty;

            public string Minute = string.Empty;

        }
    }
}
