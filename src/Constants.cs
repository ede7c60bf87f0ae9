/*
 * Holds one shared set of TIMEX3 part-of-day and weekend constants. Each one is a ConstantTimeItem
 * that spans a single field between two values, and GetAllTimeItems hands the set out to callers.
 */
namespace Talvitec.SUTime
{
    using System.Collections.Generic;
    using NodaTime.Fields;
    using Time;

    /// <summary>
    /// The TIMEX3 constants for parts of the day and the weekend.
    /// </summary>
    public class Constants
    {
        public static readonly Constants Instance = new Constants();

        /// <summary>
        /// Each entry spans its field from First to Last. Resolving MO against a date partial gives
        /// hours 6 to 12, and WE gives DayOfWeek 6 to 7.
        /// </summary>
        private readonly TemporalItem[] timeItems =
        {
            new ConstantTimeItem("MO", DateTimeFieldType.HourOfDay, 6, 12),
            new ConstantTimeItem("AF", DateTimeFieldType.HourOfDay, 12, 18),
            new ConstantTimeItem("EV", DateTimeFieldType.HourOfDay, 18, 21),
            new ConstantTimeItem("NI", DateTimeFieldType.HourOfDay, 21, 23),
            new ConstantTimeItem("WE", DateTimeFieldType.DayOfWeek, 6, 7)
        };

        private Constants()
        {
        }

        public IEnumerable<TemporalItem> GetAllTimeItems()
        {
            return timeItems;
        }
    }
}
