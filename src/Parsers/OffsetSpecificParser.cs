/*
 * Converts duration text of the form P, an optional T, a number or x, and one unit letter into a
 * DurationItem built from a NodaTime Period. Only the first such run in the text is used, so
 * "P1DT2H" yields one day. An unknown unit letter gives null.
 */
using System;
using System.Text.RegularExpressions;
using NodaTime.Periods;
using Talvitec.SUTime.Durations;

namespace Talvitec.SUTime.Timex.Parsers
{
    /// <summary>
    /// Parser specific entity only
    /// </summary>
    /// <seealso cref="Talvitec.SUTime.Timex.Parsers.ISpecificParser" />
    public class OffsetSpecificParser : ISpecificParser
    {
        public static readonly OffsetSpecificParser Instance = new OffsetSpecificParser();

        private readonly Regex offset = new Regex(@"P(T?)(-?\d+|x)(\w)", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private OffsetSpecificParser()
        {
        }

        public TemporalItem Parse(string text)
        {
            var match = offset.Match(text);
            // This pattern always has 4 groups, even when nothing matches. A non-match therefore
            // continues with empty groups, no unit comparison succeeds, and the method returns
            // null at the end.
            if (match.Groups.Count != 4)
            {
                return null;
            }

            // The T group decides what "M" means: "PT30M" is 30 minutes and "P3M" is 3 months.
            bool time = string.Compare(match.Groups[1].Value, "t", StringComparison.OrdinalIgnoreCase) == 0;
            string type = match.Groups[3].Value;
            // A masked count such as "PXD" fails to parse and becomes 2, giving two days.
            if (!int.TryParse(match.Groups[2].Value, out var value))
            {
                // unknown so two is default
                value = 2;
            }

            if (string.Compare(type, "y", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DurationItem.GetDuration(Period.FromYears(value));
            }

            if (string.Compare(type, "m", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DurationItem.GetDuration(time ? Period.FromMinutes(value) : Period.FromMonths(value));
            }

            if (string.Compare(type, "w", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DurationItem.GetDuration(Period.FromWeeks(value));
            }

            if (string.Compare(type, "d", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DurationItem.GetDuration(Period.FromDays(value));
            }

            if (string.Compare(type, "h", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DurationItem.GetDuration(Period.FromHours(value));
            }

            if (string.Compare(type, "s", StringComparison.OrdinalIgnoreCase) == 0)
            {
                return DurationItem.GetDuration(Period.FromSeconds(value));
            }

            return null;
        }
    }
}
