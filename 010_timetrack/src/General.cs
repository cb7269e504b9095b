using System;

namespace time.track
{
    /// <summary>
    /// Date helpers of the export screens.
    /// </summary>
    public static class General
    {
        public static DateTime FirstDayOfCurrentMonth()
        {
            return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        }

        public static DateTime LastDayOfCurrentMonth()
        {
            return FirstDayOfCurrentMonth().AddMonths(1).AddDays(-1);
        }
    }
}
