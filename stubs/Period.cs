// Stand-in for the early NodaTime API's NodaTime.Periods.Period, which no registry serves; each
// factory hands on to the served package's NodaTime.Period.
namespace NodaTime.Periods
{
    public static class Period
    {
        public static NodaTime.Period FromYears(int years) => NodaTime.Period.FromYears(years);

        public static NodaTime.Period FromMonths(int months) => NodaTime.Period.FromMonths(months);

        public static NodaTime.Period FromWeeks(int weeks) => NodaTime.Period.FromWeeks(weeks);

        public static NodaTime.Period FromDays(int days) => NodaTime.Period.FromDays(days);

        public static NodaTime.Period FromHours(int hours) => NodaTime.Period.FromHours(hours);

        public static NodaTime.Period FromMinutes(int minutes) => NodaTime.Period.FromMinutes(minutes);

        public static NodaTime.Period FromSeconds(int seconds) => NodaTime.Period.FromSeconds(seconds);
    }
}
