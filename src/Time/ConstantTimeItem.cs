namespace Talvitec.SUTime.Time
{
    using NodaTime.Fields;
    using Range;

    /// <summary>
    /// A labelled span of one field, such as MO: HourOfDay from 6 to 12.
    /// </summary>
    public class ConstantTimeItem : TemporalItem
    {
        public ConstantTimeItem(string label, DateTimeFieldType field, int first, int last)
        {
            TimeLabel = label;
            Field = field;
            First = first;
            Last = last;
        }

        public override string TimeLabel { get; }

        public DateTimeFieldType Field { get; }

        public int First { get; }

        public int Last { get; }

        /// <summary>
        /// Against a partial, the range from the partial with the field set to First to the partial
        /// with it set to Last; against anything else, the constant itself.
        /// </summary>
        public override TemporalItem Resolve(TemporalItem reference)
        {
            if (reference is PartialTimeItem partial)
            {
                return new RangeItem(new PartialTimeItem(partial.Partial.With(Field, First)), new PartialTimeItem(partial.Partial.With(Field, Last)));
            }

            return this;
        }

        public override string ToString()
        {
            return TimeLabel;
        }
    }
}
