/*
 * Temporal item for a partial date-time. Its text is the partial's field list, e.g.
 * "[HourOfDay=10, MinuteOfHour=30]", and ConstantTimeItem resolves against it.
 */
namespace Talvitec.SUTime.Time
{
    using NodaTime.Partials;

    public class PartialTimeItem : TemporalItem
    {
        public PartialTimeItem(Partial partial)
        {
            Partial = partial;
        }

        public Partial Partial { get; }

        public override string ToString()
        {
            return Partial.ToString();
        }
    }
}
