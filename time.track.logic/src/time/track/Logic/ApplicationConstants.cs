namespace time.track.logic
{
    /// <summary>
    /// Constants named by the logic.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// Movement types (table MovimentsType), the same ids as the Oids.oidMovimentsType* constants.
        /// </summary>
        public static class MovimentType
        {
            public const string ScheduleIN = Oids.oidMovimentsTypeEntryWork;
            public const string ScheduleOUT = Oids.oidMovimentsTypeExitWork;
            public const string BreakIN = Oids.oidMovimentsTypeEntryAfterBreak;
            public const string BreakOUT = Oids.oidMovimentsTypeExitForBreak;
            public const string ExtraHourIN = Oids.oidMovimentsTypeEntryExtraHours;
            public const string ExtraHourOUT = Oids.oidMovimentsTypeExitExtraHours;
        }
    }
}
