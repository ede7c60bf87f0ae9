namespace Talvitec.SUTime.Durations
{
    using NodaTime;

    /// <summary>
    /// A length of time; its text is the period's ISO text, such as "P3D" or "PT3M".
    /// </summary>
    public class DurationItem : TemporalItem
    {
        private DurationItem(Period period)
        {
            Period = period;
        }

        public Period Period { get; }

        public override bool IsDuration => true;

        public static DurationItem GetDuration(Period period)
        {
            return new DurationItem(period);
        }

        public override string ToString()
        {
            return Period.ToString();
        }
    }
}
