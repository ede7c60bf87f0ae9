// Stand-in for the early NodaTime API's NodaTime.Partials.Partial, which no registry serves: an
// immutable set of date and time fields, any of which may be unset.
namespace NodaTime.Partials
{
    using System.Collections.Generic;
    using System.Linq;
    using Fields;

    public sealed class Partial
    {
        private readonly SortedDictionary<DateTimeFieldType, int> fields;

        public Partial(CalendarSystem calendar)
            : this(new SortedDictionary<DateTimeFieldType, int>())
        {
        }

        private Partial(SortedDictionary<DateTimeFieldType, int> fields)
        {
            this.fields = fields;
        }

        /// <summary>
        /// Returns a copy with the field set; a field set again takes the new value.
        /// </summary>
        public Partial With(DateTimeFieldType field, int value)
        {
            return new Partial(new SortedDictionary<DateTimeFieldType, int>(fields) { [field] = value });
        }

        /// <summary>
        /// Lists the set fields in the order of DateTimeFieldType, e.g. "[Year=2016, MonthOfYear=5]".
        /// </summary>
        public override string ToString()
        {
            return "[" + string.Join(", ", fields.Select(field => field.Key + "=" + field.Value)) + "]";
        }
    }
}
