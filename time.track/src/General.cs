using System;

namespace time.track
{
    /// <summary>
    /// Date helpers of the export screens.
    /// </summary>
    public static class General
    {
        /// <summary>
        /// The kinds of node of the export screens' department/employee trees; the value is also the
        /// index of the node's image (a section takes the cost centre's).
        /// </summary>
        public enum TreeElementType
        {
            Department = 0,
            Employee = 1,
            CostCenter = 2,
            Section = 3,
            Absence = 4
        }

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
