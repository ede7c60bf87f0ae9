// Stand-in for the early NodaTime API's NodaTime.Fields.DateTimeFieldType, which no registry serves.
namespace NodaTime.Fields
{
    /// <summary>
    /// The order is the order in which a partial lists its fields.
    /// </summary>
    public enum DateTimeFieldType
    {
        Year,
        MonthOfYear,
        DayOfMonth,
        WeekOfWeekYear,
        DayOfWeek,
        HourOfDay,
        MinuteOfHour
    }
}
