namespace Talvitec.SUTime.Time
{
    /// <summary>
    /// A calendar date; a month or day of -1 is unset, so the text is "2016", "2016-05" or "2016-05-12".
    /// </summary>
    public class IsoDateItem : TemporalItem
    {
        public IsoDateItem(int year, int month, int day)
        {
            Year = year;
            Month = month;
            Day = day;
        }

        public int Year { get; }

        public int Month { get; }

        public int Day { get; }

        public override string ToString()
        {
            var text = Year.ToString("D4");
            if (Month != -1)
            {
                text += "-" + Month.ToString("D2");
            }

            if (Day != -1)
            {
                text += "-" + Day.ToString("D2");
            }

            return text;
        }
    }
}
