/*
 * Recognizes a full calendar date written exactly as yyyy-MM-dd and turns it into an IsoDateItem
 * with all three parts set; any other text gives null.
 */
namespace Talvitec.SUTime.Timex.Parsers
{
    using System;
    using System.Globalization;
    using Time;

    /// <summary>
    /// Parser specific entity only: a whole, valid calendar date "yyyy-MM-dd".
    /// </summary>
    /// <seealso cref="Talvitec.SUTime.Timex.Parsers.ISpecificParser" />
    public class DateSpecificParser : ISpecificParser
    {
        public static readonly DateSpecificParser Instance = new DateSpecificParser();

        private DateSpecificParser()
        {
        }

        public TemporalItem Parse(string text)
        {
            // An exact, culture-invariant parse, so "2016-05-12" succeeds while "2016-05",
            // "2016-5-12" or an impossible date like "2016-02-30" fail and return null.
            if (!DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return null;
            }

            return new IsoDateItem(date.Year, date.Month, date.Day);
        }
    }
}
