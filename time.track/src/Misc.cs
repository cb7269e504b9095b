using System;

namespace time.track
{
    /// <summary>
    /// The bounds of the periods the report screens take when they are cleared.
    /// </summary>
    public static partial class Misc
    {
        /// <summary>
        /// The earliest date: the program's empty date, 1900-01-01.
        /// </summary>
        public static DateTime MinDate()
        {
            return new DateTime(1900, 1, 1);
        }

        /// <summary>
        /// The latest date: the last moment of today.
        /// </summary>
        public static DateTime MaxDate()
        {
            return DateTime.Today.AddDays(1).AddSeconds(-1);
        }
    }
}
