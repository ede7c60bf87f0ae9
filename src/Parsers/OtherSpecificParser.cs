/*
 * Recognizes a bare time of day: T, then two-digit hours, then optional two-digit minutes. It
 * builds a PartialTimeItem whose partial holds only HourOfDay and, when minutes are present,
 * MinuteOfHour; any other text gives null.
 */
namespace Talvitec.SUTime.Timex.Parsers
{
    using System.Text.RegularExpressions;
    using global::NodaTime.Fields;
    using global::NodaTime.Partials;
    using Time;

    /// <summary>
    /// Parser specific entity only: a time of day with no date, "T10" or "T10:30".
    /// </summary>
    /// <seealso cref="Talvitec.SUTime.Timex.Parsers.ISpecificParser" />
    public class OtherSpecificParser : ISpecificParser
    {
        public static readonly OtherSpecificParser Instance = new OtherSpecificParser();

        /// <summary>
        /// The pattern is anchored at both ends, so "T10:30:00" or a value with a date before the T
        /// fail. IgnoreCase also accepts a lower-case "t".
        /// </summary>
        private readonly Regex timeRegex = new Regex(@"^T(\d{2})(:(\d{2}))?$", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private OtherSpecificParser()
        {
        }

        public TemporalItem Parse(string text)
        {
            var match = timeRegex.Match(text);
            if (!match.Success)
            {
                return null;
            }

            var partial = new Partial(NodaTime.CalendarSystem.Iso).With(DateTimeFieldType.HourOfDay, int.Parse(match.Groups[1].Value));
            // Group 3 is the minute digits inside the optional group. For "T10" it fails, only
            // HourOfDay is set, and the text is "[HourOfDay=10]".
            if (match.Groups[3].Success)
            {
                partial = partial.With(DateTimeFieldType.MinuteOfHour, int.Parse(match.Groups[3].Value));
            }

            return new PartialTimeItem(partial);
        }
    }
}
