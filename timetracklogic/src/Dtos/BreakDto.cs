/*
 * Holds break timing with no initializers, so unset DateTime members read DateTime.MinValue,
 * TimeSpans read zero, the bools read false and IdBreaks is null. Duration exists as both a
 * DateTime and the separate TimeSpan TsDuration.
 */
using System;

namespace time.track.logic.Dtos
{
    public class BreakDto
    {
        public string IdBreaks { get; set; }
        public DateTime Duration { get; set; }
        public TimeSpan TsDuration { get; set; }
        public TimeSpan TsInterval { get; set; }
        public DateTime EntryHour { get; set; }
        public DateTime ExitHour { get; set; }
        public DateTime StartEntryHour { get; set; }
        public DateTime StopEntryHour { get; set; }
        public DateTime StartExitHour { get; set; }
        public DateTime StopExitHour { get; set; }
        public bool CountToRemoveLunchHour { get; set; }
        public bool ProccessTimeAndMovs { get; set; }
    }
}
